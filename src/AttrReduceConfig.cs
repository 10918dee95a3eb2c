// How much an attribute is cut in a match type (none for the match types here).
public class AttrReduceConfig
{
    public class AttrReduceItem
    {
        public string symbol;
        public IM.Number scale;
    }
}
