namespace Dralelin.Infrastructure.Sprache
{
    public enum SpracheKey
    {
        /// <summary>
        /// Explicit values, so the numbers stay fixed if members are reordered.
        /// </summary>
        DE = 0,

        EN = 1
    }
}
