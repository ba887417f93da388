public class Thia : Dragable {
}
