namespace PhoenixDLL.GUI.Seekers
{
  /// <summary>
  /// Description résumée de CardsInfo.
  /// </summary>
  public struct CardsInfo
  {
    /// <summary>
    /// A default instance has IsFilled false and every string null.
    /// </summary>
    public bool IsFilled;
    public string Cards;
    public string HE;
    public string Biodynamics;
    public string Kinergetique;
    public string Tab1;
    public string Tab2;
    public string Tab3;
    public string Tab4;
  }
}
