/*
 * Holds the data parsed from one deco row: a base rectangle, placement and draw settings, and
 * entry, exit and idle animation settings. ElementDataPack gathers the placement list and the
 * animation data. EntryExitAnimationData turns entry and exit names into enums and builds unlock
 * and removal handlers from their keys. It keeps the other animation values as raw strings.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using CampaignClicker.UIWindow.Buildings.BuildingData;

namespace CampaignClicker.GameWindow.World.WorldData
{
    class ElementDataPack
    {
        /// <summary>
        /// Filled through AddUnlockInfoSet; the loader adds one entry per row.
        /// </summary>
        public List<ElementLockAndDrawInfo> unlock_draw_info;
        public Rectangle BaseRactangle;
        public EntryExitAnimationData entryexitanimation;
        /// <summary>
        /// Creates the animation data and an empty list, so a new pack is ready for SetUp and
        /// AddUnlockInfoSet.
        /// </summary>
        public ElementDataPack()
        {
            entryexitanimation = new EntryExitAnimationData();
            unlock_draw_info = new List<ElementLockAndDrawInfo>();
        }
    
        public void AddUnlockInfoSet(ElementLockAndDrawInfo _Unlock_Draw_info)
        {
            unlock_draw_info.Add(_Unlock_Draw_info);
        }
    }

    /// <summary>
    /// Placement and draw settings for one element; ZDepth is copied from the depth set's depth at
    /// load time, and basecastlepiece is None except for base-castle rows.
    /// </summary>
    class ElementLockAndDrawInfo
    {
        public Vector2 Location;
        public bool IsMirrorred;
        public float ZDepth;
        public DepthSet depthSet;
        public int SortOrderInSet;
        public int SpriteSheet;
        public int ExtraDrawOriginY;
        public int DrawOriginExtraX;
        public bool IsTiled;
        public WorldPieceFromBaseCastle basecastlepiece;
    }

class EntryExitAnimationData
{

    public EntryType entrytype;
    public int EntryValue;
    public ExitType exittype;
    public int ExitValue;
    public BuildingEntryUnockHandler UnlockHandler;
    public BuildingEntryUnockHandler RemovalHandler;
    /// <summary>
    /// These string settings are stored by SetUp without parsing.
    /// </summary>
    public string EntryDelay;
    public string ExitDelay;
    public string IdleFrameCount;
    public string MinTenthsOfASaceBetweenIdles;
    public string MaxTenthsOfASaceBetweenIdles;
    public string FrameRate_DivideByOneHundred;
    public string FrameRateMax;
    public string AlphaPulse_MinMaxTime;
    public string Oscillator;
    public string HorizontalScroll;
    public string PairKey;
    /// <summary>
    /// Exact, case-sensitive match; any unmatched string, null included, yields None.
    /// </summary>
    internal static EntryType GetStringToEntryType(string EntryTypeAsString)
    {
        EntryType result = EntryType.None;
        if (EntryTypeAsString == "CropOpenX")
        {
            result = EntryType.CropOpenX;
        }
        else if (EntryTypeAsString == "CropOpenY_TopOrigin")
        {
            result = EntryType.CropOpenY_TopOrigin;
        }
        else if (EntryTypeAsString == "Drop_Bounce")
        {
            result = EntryType.Drop_Bounce;
        }
        else if (EntryTypeAsString == "Grow")
        {
            result = EntryType.Grow;
        }
        else if (EntryTypeAsString == "ShakeGrow")
        {
            result = EntryType.ShakeGrow;
        }
        else if (EntryTypeAsString == "Throw")
        {
            result = EntryType.Throw;
        }
        else if (EntryTypeAsString == "Fade_In")
        {
            result = EntryType.Fade_In;
        }
        else if (EntryTypeAsString == "None")
        {
            result = EntryType.None;
        }
        return result;
    }
    /// <summary>
    /// Unmatched names, such as "sink" in lower case, yield None.
    /// </summary>
    internal static ExitType GetStringToExitType(string ExitTypeAsString)
    {
        ExitType result = ExitType.None;
        if (ExitTypeAsString == "ShakeSink")
        {
            result = ExitType.ShakeSink;
        }
        else if (ExitTypeAsString == "Sink")
        {
            result = ExitType.Sink;
        }
        else if (ExitTypeAsString == "Sink")
        {
            result = ExitType.Sink;
        }
        else if (ExitTypeAsString == "RetractUpwardsVertical")
        {
            result = ExitType.RetractUpwardsVertical;
        }
        else if (ExitTypeAsString == "RetractUpwardsVertical")
        {
            result = ExitType.RetractUpwardsVertical;
        }
        else if (ExitTypeAsString == "Fade_Out")
        {
            result = ExitType.Fade_Out;
        }
        return result;
    }
    /// <summary>
    /// ExitDelay comes before EntryDelay in this parameter list, the reverse of the field order, so
    /// callers must pass them in that order.
    /// </summary>
    public void SetUp(string EntryType, int _EntryValue, string ExitType, int _ExitValue, string UnlockKey, string RemoveKey,string _ExitDelay, string _EntryDelay, string _IdleFrameCount, string _MinTenthsOfASaceBetweenIdles,string _MaxTenthsOfASaceBetweenIdles, string _FrameRate_DivideByOneHundred, string _FrameRateMax, string _AlphaPulse_MinMaxTime, string _Oscillator, string _HorizontalScroll, string _PairKey)
    {
            PairKey = _PairKey;
            IdleFrameCount = _IdleFrameCount;
            MinTenthsOfASaceBetweenIdles = _MinTenthsOfASaceBetweenIdles;
            MaxTenthsOfASaceBetweenIdles = _MaxTenthsOfASaceBetweenIdles;
            FrameRate_DivideByOneHundred = _FrameRate_DivideByOneHundred;
            FrameRateMax = _FrameRateMax;
        entrytype = GetStringToEntryType(EntryType);
        EntryValue = _EntryValue;
        exittype = GetStringToExitType(ExitType);
        ExitValue = _ExitValue;
        // Builds a fresh handler from each key; the reveal check asks UnlockHandler and the
        // removal check asks RemovalHandler.
        UnlockHandler = new BuildingEntryUnockHandler(UnlockKey);
        RemovalHandler = new BuildingEntryUnockHandler(RemoveKey);
        EntryDelay = _EntryDelay;
        ExitDelay = _ExitDelay;
        AlphaPulse_MinMaxTime = _AlphaPulse_MinMaxTime;
        Oscillator = _Oscillator;
        HorizontalScroll = _HorizontalScroll;
    }
}

}
