/// <summary>
/// Gives the notification kind for info-box messages; only None exists.
/// </summary>
public class Notificator {
    public enum Type { None }
}
