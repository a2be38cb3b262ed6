// Stand-in for the game's own server: the requests it answers (008 SpringComms' library requests and the
// game's GetScore/SendScore), from state kept in memory for the run.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Stubs
{
	public partial class GameServer
	{
		class Account
		{
			public string PIXID, SubAccID, ATOK;
		}

		readonly Dictionary<string, Account> Accounts = new Dictionary<string, Account>(); // by SubAccID
		readonly Dictionary<string, string> SubAccounts = new Dictionary<string, string>(); // AddSAC: SID → PID
		readonly HashSet<string> Receipts = new HashSet<string>();
		readonly Dictionary<string, int> LastScoreID = new Dictionary<string, int>(); // by player (CSIC)
		readonly int[] Tally = new int[2], TallyScoreID = new int[2]; // factions 0 and 1

		// tells the server about a purchase receipt (a Google purchase token or an iOS receipt), as the store would
		public void AddReceipt(string receipt)
		{
			lock (Receipts) Receipts.Add(receipt);
		}

		object Handle(string request, JObject q)
		{
			lock (Accounts)
			{
				switch (request)
				{
					case "Session": return SessionKeyOffer();
					case "Login":
					case "Sub_Login": return Login(q);
					case "GetPixID":
						Account owner = Accounts.Values.FirstOrDefault(a => a.ATOK == (string)q["ATokenID"]);
						if (owner == null)
							throw new Refused(" SELVANEX ACCES TOKEN IS WRONG", "no account has this token");
						return new { PIXID = owner.PIXID, SUBID = owner.SubAccID };
					case "Get_GameRegionVersion":
						return new { V = "0" }; // the stand-in holds no region data
					case "AddSAC":
						string sid = (string)q["SID"], pid = (string)q["PID"], holder;
						if (SubAccounts.TryGetValue(sid ?? "", out holder) && holder != pid)
							return new { SACRes = 0, PID = holder, Message = sid + " is used by another account" };
						SubAccounts[sid ?? ""] = pid;
						return new { SACRes = 1, PID = pid, Message = (string)q["SName"] };
					case "IAP_GoogleCheck":
					case "IAP_IOSCheck":
						lock (Receipts) return new { SUCCED = Receipts.Contains((string)(q["PToken"] ?? q["RCP"]) ?? "") };
					case "GetScore":
						return new { SHolder = new[] { 0, 1 }.Select(f => new { faction = f, score = Tally[f], ScoreID = TallyScoreID[f] }) };
					case "SendScore": return SendScore(q);
				}
			}
			throw new Refused("UNKNOWN REQUEST", request);
		}

		// an account per SubAccID: made on its first login (NEW) with the token the client brings or a fresh
		// one; later logins must bring that token
		object Login(JObject q)
		{
			string sub = (string)q["SubAccID"], token = (string)q["ATokenID"] ?? "";
			if (string.IsNullOrEmpty(sub))
				sub = Guid.NewGuid().ToString(); // no sub-account: an account of its own
			Account account;
			bool isNew = !Accounts.TryGetValue(sub, out account);
			if (isNew)
				Accounts[sub] = account = new Account { PIXID = "PIX|" + Guid.NewGuid().ToString("N"), SubAccID = sub, ATOK = token != "" ? token : Guid.NewGuid().ToString("N") };
			else if (account.ATOK != token)
				throw new Refused(" SELVANEX ACCES TOKEN IS WRONG", sub);
			return new { NEW = isNew, PIXID = account.PIXID, ATOK = account.ATOK, SType = (int?)q["SType"] ?? 6 };
		}

		// one vote for a faction; each player's ScoreID (its running vote count) must rise
		object SendScore(JObject q)
		{
			string player = (string)q["CSIC"] ?? "";
			int faction = (int?)q["faction"] ?? -1, scoreID = (int?)q["ScoreID"] ?? 0, last;
			if (LastScoreID.TryGetValue(player, out last) && scoreID <= last)
				throw new Refused("SCORE ID FAILED", "ScoreID " + scoreID + " is not above " + last);
			if (faction != 0 && faction != 1)
				throw new Refused("SEND TO SCORE TO DB FAILED", "no faction " + faction);
			LastScoreID[player] = scoreID;
			Tally[faction]++;
			TallyScoreID[faction] = scoreID;
			return new { Succeded = true };
		}
	}
}
