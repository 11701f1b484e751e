/*
 * Serializable response with the updated user, building and item records.
 */
using System;

[Serializable]
public class UserBuildingJo : CommonJoExtentions {
	public TblUserDto			user;
	public TblBuildingDto		building;
	public TblItemDto			item;
}
