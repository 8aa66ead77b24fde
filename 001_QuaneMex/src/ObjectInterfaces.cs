namespace QuaneMex
{
    // Base and object interfaces that the type library declarations derive from or implement.
    // No Guid for them appears in the declarations, so none is a ComImport interface; each has
    // only the members that the declarations use.

    /// <summary>
    /// Base of the robot's object interfaces.
    /// </summary>
    public interface IRobotObject
    {
    }

    /// <summary>
    /// Base of the variable collection IVars.
    /// </summary>
    public interface IVarObject
    {
    }

    /// <summary>
    /// Cartesian position, implemented by FRCXyzWprClass.
    /// </summary>
    public interface IXyzWpr
    {
    }
}
