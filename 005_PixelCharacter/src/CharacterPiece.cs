/*
 * Wraps one CharacterPiecesBaseData as an animated game object, keeping that data and its skeleton
 * node for later lookups.
 */
using GalvoVio;
using GalvoVio.Rendering;

namespace PixelCharacter
{
    public class CharacterPiece : AnimatedGameObject
    {
        public CharacterPiecesBaseData cosPiece;
        public SkeletonNode nodeData;

        public CharacterPiece(CharacterPiecesBaseData _newPiece)
        {
            cosPiece = _newPiece;
            nodeData = _newPiece.nodeData;
        }


    }
}
