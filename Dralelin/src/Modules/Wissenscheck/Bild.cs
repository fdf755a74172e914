/*
 * Holds a picture as bytes and a path; CreateNew returns one already marked with SetForInsert.
 */
namespace Dralelin.Modules.Wissenscheck
{
    public sealed class Bild : DbEntity
    {
        #region Public Properties

        public int Id { get; set; }
        public byte[] Foto { get; set; }
        public string Pfad { get; set; }

        #endregion

        #region Public Methods

        public static Bild CreateNew()
        {
            var bild = new Bild();
            bild.SetForInsert();
            return bild;
        }

        #endregion
    }
}
