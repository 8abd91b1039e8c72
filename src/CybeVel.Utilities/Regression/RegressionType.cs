/*
 * Three regression curve shapes; Linear, at 0, is the default value.
 */
namespace CybeVel.Utilities.Regression;

public enum RegressionType
{
    Linear,
    Logarithmic,
    Power
}
