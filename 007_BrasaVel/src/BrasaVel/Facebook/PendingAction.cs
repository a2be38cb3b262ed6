/*
 * Declares PendingAction, an enum with no members, internal to its assembly.
 */
namespace BrasaVel.Facebook
{
	enum PendingAction
	{
	}
}
