/// <summary>
/// Swaps the values of two variables of any type through a temporary.
/// </summary>
public class Utility
{
    public static void Swap<QT>(ref QT t1, ref QT t2)
    {
        var temp = t1; t1 = t2; t2 = temp;
    }
}
