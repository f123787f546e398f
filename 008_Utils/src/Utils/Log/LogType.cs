/*
 * Log entry categories numbered 0 to 10; Erreur, Error, ERROR and LOG_ERROR are separate values.
 */
namespace Utils.Log
{
    public enum LogType
    {
        Divers = 0,
        Debug = 1,
        Erreur = 2,
        Information = 3,
        Rapport = 4,
        Error = 5,
        ERROR = 6,
        LOG_ERROR = 7,
        EXCEPTION = 8,
        Crash = 9,
        Critical = 10
    }
}
