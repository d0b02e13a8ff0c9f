/// <summary>
/// Names three buttons, numbered by declaration order from zero: ButtonBegin, ButtonOne, ButtonTwo.
/// </summary>
public enum TypeButton
{
    ButtonBegin,
    ButtonOne,
    ButtonTwo
}
