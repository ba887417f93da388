/// <summary>
/// A Dragable with nothing added, following the pointer while held.
/// </summary>
public class Dragable1 : Dragable {
}
