//named by PixelCharacter's files in using lines only
namespace PixelCharacter.Spawnables { }
namespace PixelCharacter.ScreenEffects { }
