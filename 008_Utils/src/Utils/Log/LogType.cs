namespace Utils.Log
{
    public enum LogType
    {
        Divers = 0,
        Debug = 1,
        Erreur = 2,
        Information = 3,
        Rapport = 4
    }
}
