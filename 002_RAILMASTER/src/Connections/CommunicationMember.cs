namespace Connections
{
    /// <summary>
    /// A sender of board commands: Communication hands each reply to it through AnswerNotify
    /// (Form1 implements it).
    /// </summary>
    public interface CommunicationMember
    {
        void AnswerReady(ConnectionStatus st, byte Num, string s);
    }

    /// <summary>
    /// State of the board link. Communications.cs and Form1 name the same states in two ways.
    /// AnswerNotify decodes a reply only when the status equals NumberTable.dcn(2), which is 1,
    /// so Success is 1.
    /// </summary>
    public enum ConnectionStatus
    {
        Invalid = 0,
        IDLE = Invalid,
        Success = 1,
        CONNECTION_OK = Success,
        SendError,
        TRANSMISSION_ERROR = SendError,
        ConnectionTimeout,
        RECEIVE_ERROR = ConnectionTimeout,
        CheckSumFailed,
        CHECKSUM_ERROR = CheckSumFailed
    }
}
