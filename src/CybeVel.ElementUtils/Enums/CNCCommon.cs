namespace CybeVel.ElementUtils.StorageClasses
{
    //CNCEnumTypes for seralization .ToString() are set    
    /// <summary> Determines what kind of CNC elements are there</summary>
    public enum CNCElementType
    {
        /// <summary>
        /// none is zero, so an unset field reads as none.
        /// </summary>
        none,
        chord,
        web,
        plate,
        hole,
        stud,
        log,        //or beam for non-TF Walls
        frameBeam,  //beam for TF
        detail,
        panel,
        sheathing
    }
}
