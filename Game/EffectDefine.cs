/// <summary>
/// Declares an empty class with no members; only the type name exists.
/// </summary>
public class EffectDefine {

}
