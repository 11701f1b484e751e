/*
 * Battle-history record that stores both the offense and the defense side and resolves them from
 * the player's point of view through the user field.
 */
using System;

[Serializable]
public class HorHistoryDto : INodeData {
	public int			id;
	public string		ofenseName;
	public int			ofenseLevel;
	public int			ofenseIcon;
	public string		ofenseDeck;
	public string		defenseName;
	public int			defenseLevel;
	public int			defenseIcon;
	public string		defenseDeck;
	public int			user;
	public int			win;
	public int			get;
	public DateTime		insertDatetime;

	#region INodeData interface

	public int Type {
		get {
			return 0;
		}
	}
	
	public int GetId {
		get {
			return id;
		}
	}

	public int GetVolume {
		get {
			return 0;
		}
	}

	public int GetStatus {
		get {
			return 0;
		}
	}

	#endregion

	/// <summary>
	/// A user value of 1 puts the player on the offense side, so the enemy is the defense; any
	/// other value reverses this.
	/// </summary>
	public string enemyName {
		get {
			return user != 1 ? ofenseName : defenseName;
		}
	}
	
	public int enemyLevel {
		get {
			return user != 1 ? ofenseLevel : defenseLevel;
		}
	}
	
	public int enemyIcon {
		get {
			return user != 1 ? ofenseIcon : defenseIcon;
		}
	}
	
	public string enemyDeck {
		get {
			return user != 1 ? ofenseDeck : defenseDeck;
		}
	}
	
	public bool userWin {
		get {
			// A win value of 1 means the offense won: with user 0 and win 0, the defending player
			// won and this returns true.
			return user != 1 ? win == 0 : win == 1;
		}
	}
	
	public string userDeck {
		get {
			return user != 1 ? defenseDeck : ofenseDeck;
		}
	}
}
