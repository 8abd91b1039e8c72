namespace CybeVel.ElementUtils
{
    /// <summary>
    /// Classification of Roof Beam. Flags Enum.
    /// </summary>
	[System.Flags]
	public enum RoofBeamType
	{
		/// <summary>
		/// Zero holds no bit; new members need the next power of two, 128.
		/// </summary>
		Undefined = 0,
		Rafter = 1,
		Hip = 2,
		Valley = 4,
		Ridge = 8,
		Trimer = 16,
        /// <summary>
        /// Worksheets calls Girder how Sleeper calls Pull. Revit Beams that are perpandicular to Rafters/Sleepers bound.
        /// </summary>
		Girder = 32,
		Sleeper = 64
	}
}
