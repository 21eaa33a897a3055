/*
 * Holds the connection parameters passed to SetParameters so the caller can read them back from
 * Parameters afterwards; Parameters stays null until set.
 */
using DevExpress.DataAccess.ConnectionParameters;

namespace Zenvidex.Fenvolin.Data.Reporting
{
    sealed class ConnectionParameters : IConnectionParameters
    {
        public void SetParameters(DataConnectionParametersBase parameters) => Parameters = parameters;
        public DataConnectionParametersBase Parameters { get; private set; }
    }
}
