/*
 * Serializable bed master record pairing an id with a rate.
 */
using System;

[Serializable]
public class MstBedDto : CommonJoExtentions {
	public int					id;
	public double				rate;
}
