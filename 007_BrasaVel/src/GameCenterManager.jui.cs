/*
 * SignIn does nothing, and the sign-in state starts at None with nothing here to change it. The
 * player getters return empty strings and GetIsAuthenticated returns false.
 */
using System;

public class GameCenterManager
{
	public GameCenterManager()
	{
	}

	public BrasaVel.SocialSignInStateAndeErrors GameCenterSignInState = BrasaVel.SocialSignInStateAndeErrors.None;

	public void SignIn()
	{
	}

	public string GetPlayerID()
	{
		return "";
	}

	public string GetPlayerName()
	{
		return "";
	}

	public Boolean GetIsAuthenticated()
	{
		return false;
	}


}
