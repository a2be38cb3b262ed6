/*
 * Runs a four-stage demo in one 1024 x 768 window, steered by the job field: Update and Draw
 * switch on it, and each Start method sets the state the next stage needs. People come from a
 * skeleton CSV and a costume CSV; a walker and a jumper move until the jumper has landed and 8 s
 * have passed; a three-cue cut-scene plays; then the outfit editor runs until DONE or CANCEL sets
 * Exit. jobTime feeds every console report and is zeroed only when the cut-scene starts.
 * touchinput is refreshed each frame before any stage reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalvoVio;
using GalvoVio.FileInOut;
using GalvoVio.Input;
using GalvoVio.Main;
using GalvoVio.Objects;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelCharacter;
using PixelCharacter.AI;
using PixelCharacter.Costumes;
using PixelCharacter.Cutscenes;
using PixelCharacter.CustomisationScreen;
using PixelCharacter.Speech;
using Assets = CampaignClicker.AssetContainer;

namespace Examples
{
    // 005 PixelCharacter's jobs that the game does not call, one after the other in a 1024 x 768 window:
    // 1 people from the game's CSVs, 2 a walker and a jumper, 3 a cut-scene, 4 the outfit editor (the mouse is the finger)
    static class PeopleExample
    {
        /// <summary>
        /// Runs the game loop until Exit is called; the using block then disposes the game.
        /// </summary>
        public static void Run(string[] args)
        {
            using (PeopleGame game = new PeopleGame())
            {
                game.Run();
            }
        }
    }

    /// <summary>
    /// Fields for later stages stay null until their Start method runs; Update and Draw reach them
    /// only once job names that stage.
    /// </summary>
    class PeopleGame : Game
    {
        /// <summary>
        /// WalkAndJump is value 0, the default, so job starts on it without being set.
        /// </summary>
        enum Job { WalkAndJump, Cutscene, Editor, Exit }

        const float Ground = 150; // the world's Y the people stand on; the world's origin is the window's centre
        /// <summary>
        /// Screen point of the outfit editor; the printed hat-row and button positions are all
        /// worked out from it.
        /// </summary>
        static readonly Vector2 EditorLocation = new Vector2(512, 452);

        readonly Random rnd = new Random();
        readonly TouchInput touchinput = new TouchInput();
        SpriteBatch pointspritebatch;
        Job job;
        float jobTime;
        SkeletonData skeleton;
        CostumeData costumes;
        AI_HorizontalWalkPause walker;
        /// <summary>
        /// Last frame's walker state, so only changes get printed; jumperLanded stays true once
        /// set.
        /// </summary>
        bool walkerWasWalking, jumperLanded;
        float walkerLastTarget;
        Character jumper, speaker;
        CharacterRunAndJumpController jumpController;
        Cutscene cutscene;
        CustomisationScreenMasterManager editor;

        public PeopleGame()
        {
            // The manager registers itself with the game's services, so it need not be kept in a
            // field.
            new GraphicsDeviceManager(this) { PreferredBackBufferWidth = 1024, PreferredBackBufferHeight = 768 };
            Content.RootDirectory = "Content";
            IsMouseVisible = true;
        }

        protected override void Initialize()
        {
            // the engine's screen and camera, then the game's blank art sheets, fonts and speech bubble (as the game's Game1.Initialize)
            Initialization.InitializeGalvoVio(GraphicsDevice);
            Initialization.GetScreenResolution(GraphicsDevice);
            Assets.LoadAssets(Content);
            pointspritebatch = new SpriteBatch(GraphicsDevice);
            Window.Title = "Campaign Clicker people";
            // LoadPeople has to run before StartWalkAndJump, whose NewPerson calls need the
            // skeleton and costumes.
            LoadPeople();
            StartWalkAndJump();
            base.Initialize();
        }

        // 1: the skeleton and the costumes the game's citizens are made of
        void LoadPeople()
        {
            CSVFileReader filereader = new CSVFileReader();
            filereader.Read("SkeletonCSV.csv");
            skeleton = SkeletonCSVParser.ParseSkeletonData(filereader, rnd);
            // The costume parse takes the parsed skeleton, so the skeleton file is read and parsed
            // first.
            filereader.Read("AmericanCostumeCSV.csv");
            costumes = CostumeCSVParser.ParseCSVData(filereader, skeleton);
            // Prints each node's piece type and, if it has children, those children joined by '|',
            // as in "A > B|C".
            Console.WriteLine("1. people: SkeletonCSV.csv gives " + string.Join(", ", skeleton.Nodes.Select(n => n.pieceType + (n.Children().Count > 0 ? " > " + string.Join("|", n.Children()) : ""))));
            // For each node, how many costume pieces exist for its piece type.
            Console.WriteLine("   AmericanCostumeCSV.csv dresses them: " + string.Join(", ", skeleton.Nodes.Select(n => costumes.GetPiecesFor(n.pieceType).Count + " " + n.pieceType)));
        }

        Character NewPerson(string role)
        {
            // Every role draws a fresh random character from the shared rnd.
            Character person = CharacterGenerator.GetFullRandomCharacter(rnd, costumes, skeleton, "root", 3, true);
            Console.WriteLine("   " + role + " (CharacterGenerator): " + Outfit(person.CharacterPieces.Select(p => p.cosPiece.pieceType), person.CharacterPieces.Select(p => p.cosPiece.index)));
            return person;
        }

        string Outfit(IEnumerable<string> pieceTypes, IEnumerable<int> indexes)
        {
            // Zip pairs the two sequences in order, so types and indexes must come from the same
            // source in the same order; each index is looked up in the piece list for its type.
            return string.Join(", ", pieceTypes.Zip(indexes, (type, index) => costumes.GetPiecesFor(type)[index].pieceName));
        }

        // 2: one walks and pauses on the left, one runs then jumps on the right
        void StartWalkAndJump()
        {
            Console.WriteLine("2. walking and jumping:");
            Character walkerGuy = NewPerson("walker");
            walkerGuy.SetLocation(new Vector2(-420, Ground));
            walkerGuy.WalkSpeed = 60;
            walker = new AI_HorizontalWalkPause(walkerGuy, -460, -160, rnd, false, -420);
            jumper = NewPerson("jumper");
            jumper.SetLocation(new Vector2(-60, Ground));
            jumpController = new CharacterRunAndJumpController(jumper);
            jumpController.SetRunSpeed(140);
            // Logs the jumper's position when the controller reports the peak of the jump.
            jumpController.IWantToKnowAboutThePeakPlease(() => Console.WriteLine($"   jumper at the top of its jump, x {jumper.vLocation.X:0} y {jumper.vLocation.Y:0}"), 0.5f);
            // The landing report prints jobTime, which is not reset at this stage, so it counts
            // seconds since the game started.
            jumpController.DoRunThenJump(new Vector2(380, Ground), new Vector2(160, Ground), 0, 90, 0, rnd,
                () => Console.WriteLine($"   jumper lands at x {jumper.vLocation.X:0} y {jumper.vLocation.Y:0} after {jobTime:0.0} s"));
            Console.WriteLine("   jumper runs from x -60 to take off at x 160, to land at x 380");
        }

        void UpdateWalkAndJump(float DeltaTime)
        {
            Character walkerGuy = walker.GetCharacter();
            walker.Update_AI_HorizontalWalkPause(rnd, DeltaTime, true);
            // Compared by exact vector equality: the walker counts as walking until its location
            // equals its target.
            bool walking = walkerGuy.vLocation != walkerGuy.TargetLocation;
            // Prints when walking starts or stops, or when a new target is picked mid-walk; a
            // target changing from -300 to -200 while walking prints a new "walks" line.
            if (walking != walkerWasWalking || (walking && walkerGuy.TargetLocation.X != walkerLastTarget))
            {
                Console.WriteLine(walking ? $"   walker walks {(walkerGuy.FacingRightMultiplier > 0 ? "right" : "left")} to x {walkerGuy.TargetLocation.X:0}" : $"   walker pauses at x {walkerGuy.vLocation.X:0}");
            }
            walkerWasWalking = walking;
            walkerLastTarget = walkerGuy.TargetLocation.X;
            // |= keeps the flag once it is set, so a later false from the controller does not
            // clear it.
            jumperLanded |= jumpController.UpdateRunAndJumpController(DeltaTime);
            // Once its controller has run for the frame, the jumper character is advanced too.
            jumper.UpdateCharacter(DeltaTime);

            // Both must hold: the jumper has landed and at least 8 s have passed since the start.
            if (jumperLanded && jobTime > 8)
            {
                StartCutscene();
            }
        }

        // 3: a cue sheet: a man walks in, says his line (a click, or 5 s, moves on), then the camera pans onto him
        void StartCutscene()
        {
            // The new job takes effect from the next Update and Draw; zeroing jobTime makes the
            // cue reports count from the cut-scene's start.
            job = Job.Cutscene;
            jobTime = 0;
            Console.WriteLine("3. cut-scene:");
            speaker = NewPerson("speaker");
            string line = "Four more blocks to the polling station!";
            SpawnCharacterEvent walkIn = new SpawnCharacterEvent(speaker, new Vector2(-700, Ground), new Vector2(-150, Ground), 120, rnd, false, true);
            DialogueEvent dialogue = new DialogueEvent(Assets.MainFont, speaker, null, line, true, 4, SpeechDirection.LEFT, true, 5, "XXXXXXXXXXXXXXXXXXXX", 3);
            // With the camera at X -150, zoom 1, the speaker standing at -150 draws at ZoomOrigin
            // + (-150 - -150) * 1, the zoom origin itself.
            CameraEvent pan = new CameraEvent(new Vector3(0, 0, 1), new Vector3(-150, 0, 1), 0.5f, false, 0, 1);
            // Hooks go on before StartCutscene is called, so they are in place when the first cue
            // can start.
            Report(walkIn, "walk-in", () => $"speaker at x {speaker.vLocation.X:0}");
            Report(dialogue, "line", () => "\"" + line + "\"");
            Report(pan, "camera pan", () => $"camera at x {Galvovio.WorldOriginandScale.X:0} y {Galvovio.WorldOriginandScale.Y:0}");
            cutscene = new Cutscene(null, new CutsceneCueSheet(new List<BaseEvent> { walkIn, dialogue, pan }));
            cutscene.StartCutscene();
        }

        void Report(BaseEvent cue, string name, Func<string> state)
        {
            // Each lambda reads jobTime and calls state only when the event fires, so the printed
            // time and state are those of the event.
            cue.eventStartHandler += e => Console.WriteLine($"   {name} starts at {jobTime:0.0} s: {state()}");
            cue.eventInterruptHandler += e => Console.WriteLine($"   {name} moves on at {jobTime:0.0} s (its delay is up)");
            cue.eventEndHandler += e => Console.WriteLine($"   {name} ends at {jobTime:0.0} s: {state()}");
        }

        void UpdateCutscene(float DeltaTime)
        {
            // touchinput is passed so a click can move the line on; a true return moves on to the
            // editor.
            if (cutscene.UpdateCutscene(DeltaTime, touchinput))
            {
                Console.WriteLine($"   cut-scene ends after {jobTime:0.0} s");
                StartEditor();
            }
        }

        // 4: the outfit editor. It lists hats (its HEAD > HAT row): the game's people wear none, so here their heads take one of three
        void StartEditor()
        {
            job = Job.Editor;
            // The head gets a hat child and the hat node is added to the skeleton before any hat
            // piece is made for it.
            skeleton.GetNode("humanhead").Children().Add("hat");
            skeleton.AddToSkeleton("hat", false, 1, new List<string>(), rnd, new List<char>(), "");
            for (int i = 0; i < 3; i++)
            {
                // Hats at sheet x 100, 110 and 120 on row 448, each 8 x 4, each marked unlocked.
                costumes.AddPiece(new CostumePiece("american_hat_" + i, "hat", new Rectangle(100 + 10 * i, 448, 8, 4), new Vector2(0, 22), 1, 0) { isUnlocked = true });
            }
            // the editor's frames and buttons drawn from the blank sheet's white corner
            Rectangle white = new Rectangle(0, 0, 3, 3);
            // One chained assignment gives the frame and the button default the same nine-piece
            // set, each piece the 3 x 3 white corner.
            CustomisationDrawRectData.customisationScreenFrameDefault = CustomisationDrawRectData.customisationScreenButtonDefault = new NinePieceFrameParams(white, white, white, white, white, white, white, white, white);
            CustomisationDrawRectData.confirmCancelButtonsMiddleScale = new Vector2(27, 11);
            CustomisationScreenMasterManager.SetColourDefaults(new Vector3(0.2f, 0.45f, 0.85f), Vector3.One, Vector3.One);
            // Static callback: DONE prints the chosen outfit and sets Exit, which the next Update
            // acts on.
            CustomisationScreenMasterManager.SetOnOutfitConfirmCallback(profile =>
            {
                Console.WriteLine("   DONE: the outfit chosen is " + Outfit(profile.currentOutfit.Keys, profile.currentOutfit.Values));
                job = Job.Exit;
            });
            // The starting profile is random and drawn from the same costumes, which now include
            // the hats.
            CharacterProfile start = CharacterGenerator.GetFullRandomCharacterProfile(rnd, costumes, skeleton, "root");
            editor = new CustomisationScreenMasterManager(Assets.MainFont, start, costumes, skeleton, rnd);
            editor.vLocation = EditorLocation;
            editor.SetTextures(Assets.PeopleSheet, Assets.SpriteSheet, Assets.UISheet, Assets.UISheet, Assets.MainFont);
            // Registered on the editor's static event manager, so piece taps and CANCEL reach
            // OnEditorEvent.
            CustomisationScreenMasterManager.eventManager.RegisterSubscriber(OnEditorEvent);
            // where SelectablePieceContainer and UIButtons lay them out (window = reference screen, 1024 x 768)
            int hats = costumes.GetPiecesFor("hat").Count;
            // With the reference height 768: 452 + 768 * 0.5 - 154 = 682.
            float rowY = EditorLocation.Y + Galvovio.ReferenceScreenRes.Y * 0.5f - 154;
            Console.WriteLine("4. outfit editor, starting from " + Outfit(start.currentOutfit.Keys, start.currentOutfit.Values));
            Console.WriteLine("   the art is blank: click in the window where the pieces are");
            // Boxes are 116 apart around the editor's x; for 3 hats, i - 1 places them at 396, 512
            // and 628.
            Console.WriteLine($"   HAT row (y {rowY:0}, boxes 106 x 106): " + string.Join(", ", Enumerable.Range(0, hats).Select(i => $"american_hat_{i} at ({EditorLocation.X + (i - (hats - 1) * 0.5f) * 116:0}, {rowY:0})")));
            // DONE and CANCEL sit 100 either side of x 512 at y 452 + 70 = 522, so at (612, 522)
            // and (412, 522).
            Console.WriteLine($"   after a piece is tapped DONE and CANCEL slide in (wait 3 s): DONE at ({EditorLocation.X + 100:0}, {EditorLocation.Y + 70:0}), CANCEL at ({EditorLocation.X - 100:0}, {EditorLocation.Y + 70:0})");
        }

        // CANCEL is told only on the editor's own event manager, which its pieces listen to
        void OnEditorEvent(EventType eventType, object data)
        {
            if (eventType == EventType.OUTFIT_CHANGED)
            {
                // For OUTFIT_CHANGED the data is cast to SelectablePiece; any other payload would
                // throw InvalidCastException.
                SelectablePiece piece = (SelectablePiece)data;
                Console.WriteLine($"   tapped {costumes.GetPiecesFor(piece.PieceType)[piece.Index].pieceName}: the outfit changes");
            }
            else if (eventType == EventType.RESTORE_OUTFIT_TAPPED)
            {
                Console.WriteLine("   CANCEL: the change is cancelled, the outfit is back as it started");
                job = Job.Exit;
            }
        }

        protected override void Update(GameTime gameTime)
        {
            // Seconds since the last frame, about 0.0167 at 60 frames a second.
            float DeltaTime = (float)gameTime.ElapsedGameTime.TotalSeconds;
            jobTime += DeltaTime;
            // Input is read before any stage updates, so a click this frame reaches the cut-scene
            // and the editor.
            touchinput.SetTouchInput(DeltaTime); // the mouse's left button as the finger (MouseTouch), as the game's player reads it
            Updates.UpdateEveryFrame(DeltaTime, GraphicsDevice);
            switch (job)
            {
                case Job.WalkAndJump: UpdateWalkAndJump(DeltaTime); break;
                case Job.Cutscene: UpdateCutscene(DeltaTime); break;
                case Job.Editor: editor.UpdateCharacterCreationMasterManager(DeltaTime, touchinput); break;
                // Exit asks the loop to stop; Draw has no Exit case, so until then it only clears
                // the screen.
                case Job.Exit: Console.WriteLine("   the example ends"); Exit(); break;
            }
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(new Color(40, 60, 90));
            // PointClamp keeps texels sharp when scaled up; one Begin and End pair wraps every
            // stage's drawing.
            pointspritebatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp);
            switch (job)
            {
                case Job.WalkAndJump:
                    DrawCaption("2. AI_HorizontalWalkPause (left), CharacterRunAndJumpController (right)");
                    walker.Draw_AI_HorizontalWalkPause(pointspritebatch, Assets.PeopleSheet, Vector2.Zero);
                    jumpController.DrawRunAndJumpController(pointspritebatch, Assets.PeopleSheet);
                    DrawMarker(walker.GetCharacter());
                    DrawMarker(jumper);
                    break;
                case Job.Cutscene:
                    DrawCaption("3. Cutscene: walk-in, line, camera pan");
                    cutscene.DrawCutscene(pointspritebatch, Assets.SpriteSheet, Assets.PeopleSheet, Assets.PeopleSheet, Assets.UISheet, Assets.UISheet, Assets.MainFont, Vector2.Zero);
                    DrawMarker(speaker);
                    break;
                case Job.Editor:
                    DrawCaption("4. outfit editor: click a hat in the bottom row, then DONE or CANCEL");
                    editor.DrawCharacterCreationMasterManager(pointspritebatch); // also lays its buttons out
                    break;
            }
            pointspritebatch.End();
            base.Draw(gameTime);
        }

        void DrawCaption(string caption)
        {
            // Drawn at scale 2 in window pixels at the top left, not through the camera.
            pointspritebatch.DrawString(Assets.MainFont, caption, new Vector2(16, 12), Color.White, 0, Vector2.Zero, 2, SpriteEffects.None, 0);
        }

        // the people's art is blank: a white bar marks where each one stands
        void DrawMarker(Character person)
        {
            // Goes through the current camera, so the markers move with the cut-scene's pan.
            Vector2 feet = RenderMath.TranslateWorldSpaceToScreenSpace(person.vLocation);
            // An 8 x 60 bar centred on the feet's x, running from 60 pixels above the feet down to
            // them, stretched from one sheet pixel at (1, 1).
            pointspritebatch.Draw(Assets.PeopleSheet, new Rectangle((int)feet.X - 4, (int)feet.Y - 60, 8, 60), new Rectangle(1, 1, 1, 1), Color.White);
        }
    }
}
