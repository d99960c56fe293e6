namespace Integrator
{
    /// <summary>
    /// Form1 only creates it; no job calls anything on it.
    /// </summary>
    public class IntegrarConector
    {
    }
}
