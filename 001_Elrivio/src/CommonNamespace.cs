namespace Common
{
    /// <summary>
    /// "using Common;" reaches the tooltip interface of Elrivio.Common.
    /// </summary>
    public interface ITooltip : Elrivio.Common.ITooltip { }
}
