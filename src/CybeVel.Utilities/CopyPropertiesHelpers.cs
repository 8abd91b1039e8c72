/*
 * Three ways to pair properties when copying; PropertyName, at 0, is the default.
 */
namespace CybeVel.Utilities;

public enum CopyPropertiesMode
{
    PropertyName,
    PropertyMatchAttribute,
    PropertyNameAndMathAttribute
}
