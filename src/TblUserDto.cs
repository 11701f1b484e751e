/*
 * User row with no fields beyond the inherited serverDatetime.
 */
using System;

[Serializable]
public class TblUserDto : CommonJoExtentions {
}
