/// <summary>
/// Names four time units, ordered from seconds up to days.
/// </summary>
public enum EnumTimeType
{
    Seconds,
    Minutes,
    Hours,
    Days
};
