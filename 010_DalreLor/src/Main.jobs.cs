namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // Ename <-> AcDbObjectId: an Ename of a drawing object holds the object's old-style id in e0,
    // e1 marks it as set (see isNullOrEmpty).
    //
    public partial class Ename
    {
        public void fromOldId(long id)
        {
            e0 = (int)id;
            e1 = id == 0 ? 0 : 1;
        }

        public long oldId()
        {
            return e0;
        }
    }
}
