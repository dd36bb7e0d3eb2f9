namespace SolriNia
{
    public partial class Gdx
    {
        // display flags named by the front dialog's images (a selectable region is filled)
        public enum flag : uint { SELECT = F_FILL }
    }
}
