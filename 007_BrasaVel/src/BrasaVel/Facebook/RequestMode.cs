/*
 * Lists request modes; NONE is first, so it is the default.
 */
namespace BrasaVel.Facebook
{
	public enum RequestMode
	{
		NONE,
		USERINFO,
		FRIENDS
	}
}
