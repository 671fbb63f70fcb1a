/*
 * Names the three regression curve kinds: linear, logarithmic and power.
 */
namespace ObveVex.Utilities.Regression
{
   public enum RegressionType
   {
      Linear,
      Logarithmic,
      Power
   }
}
