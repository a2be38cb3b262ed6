using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalvoVio;
using PixelCharacter.Costumes;

namespace PixelCharacter.Component
{
    /// <summary>
    /// Stored and saved as int, and SkinColourComponent uses the value as a sprite row index.
    /// Reordering entries changes both rows and saved meanings. COUNT is the number of entries, not
    /// a race.
    /// </summary>
    public enum RACE : int
    {
        CHINESE = 0,
        MALAY,
        INDIAN,
        EURASIAN,
        ALT,
        COUNT
    }
    /// <summary>
    /// Every member is an empty virtual method, so subclasses override only what they need, and
    /// calls to the rest do nothing.
    /// </summary>
    public abstract class IComponent
    {
        /// <summary>
        /// Init any members for character, for example, initialising skin colour.
        /// param is a generic void* type. For example, in the case of skin colour, 
        /// this param would be an instance of the "RACE" enum
        /// </summary>
        public virtual void Initialise(System.Object param) 
        {

        }

        public virtual void Update(float DeltaTime, Character character) 
        {

        }

        public virtual void Draw(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {

        }

        public virtual void Draw(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 characterLocationInScreenSpace, Vector2 characterLocationInWorldSpace)
        {

        }

        public virtual void DrawComponentWithInternalTexture(SpriteBatch pointspritebatch, SpriteFont GameFont)
        {

        }

        public virtual void DrawComponentWithInternalTexture(SpriteBatch poinspritebatch, SpriteFont GameFont, Vector2 characterLocationInScreenSpace, Vector2 characterLocationInWorldSpace)
        {

        }

        public virtual void Save(Writer saveWriter)
        {

        }

        public virtual void Load(Reader saveReader)
        {

        }
    }
}
