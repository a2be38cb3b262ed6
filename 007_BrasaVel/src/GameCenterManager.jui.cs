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
		var PlayerID = "";
		return PlayerID;
	}

	public string GetPlayerName()
	{
		var PlayerName = "";
		return PlayerName;
	}

	public Boolean GetIsAuthenticated()
	{
		return false;
	}


}
