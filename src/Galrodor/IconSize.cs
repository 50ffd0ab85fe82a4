namespace Galrodor {
    /// <summary>
    ///<para>Represents enumerator IconSize.</para></summary>
    public enum IconSize {
        
        /// <summary>
        ///<para>Dimension 32x32.</para></summary>
        Large,
        
        /// <summary>
        ///<para>Dimension 16x16.</para></summary>
        Small,
        
        /// <summary>
        ///<para>Shell size.</para></summary>
        Shell,
    }
}
