/*
 * Event argument carrying one ConnectionStatus, given to the constructor and exposed as a public
 * field.
 */
using System;

namespace Connections
{
    public class StatusChandedEventArgs : EventArgs
    {
        public StatusChandedEventArgs(ConnectionStatus st)
        {
            NewStatus = st;
        }

        public ConnectionStatus NewStatus;
    }
}
