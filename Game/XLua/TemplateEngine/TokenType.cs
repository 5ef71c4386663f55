/*
 * Classifies template tokens as code, evaluated expressions or literal text.
 */
namespace XLua.TemplateEngine
{ 
    public enum TokenType
    {
        Code,
        Eval,
        Text
    }
}
