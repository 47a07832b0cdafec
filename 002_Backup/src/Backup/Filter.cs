namespace PrinoVex_CAB_sciCAB
{
    /// <summary>
    /// Comparison of a filter's field with its value.
    /// </summary>
    public enum Operator
    {
        EQUALTO,
        GREATERTHAN,
        GREATERTHANEQUALTO,
        LESSTHAN,
        LESSTHANEQUALTO,
        NOTEQUALTO
    }

    /// <summary>
    /// A column name, its value and the comparison used by DataAccessLayer.
    /// </summary>
    public class Filter
    {
        public string FieldName;
        public object Value;
        public Operator Operator;
    }
}
