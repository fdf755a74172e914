using MessagePack;
using KeyAttribute = MessagePack.KeyAttribute;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace Dralelin.Infrastructure
{
    /// <summary>
    /// Basisklasse für alle Listen-Overviews
    /// </summary>
    [MessagePackObject]
    public class OverviewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Keys 0–4 belong to this base; derived models must use other keys.
        /// </summary>
        [Key(0)]
        public Dralelin.Modules.AccessControl.MandantenSeparatedAccountIdentifier UniqueIdentifier { get; set; }
        [Key(1)]
        [Browsable(false)]
        [Display(AutoGenerateField = false)]
        public Guid UIIdentifier { get; set; }
        #region Properties

        private bool uniqueIdentifierCrossingWithCurrentItem = false;

        /// <summary>
        /// Gibt an ob eine im Listing enthaltener Benutzer schon im System vorhanden ist.
        /// </summary>
        [Key(2)]
        [Browsable(false)]
        [Display(AutoGenerateField = false)]
        public bool UniqueIdentifierCrossingWithCurrentItem
        {
            get { return uniqueIdentifierCrossingWithCurrentItem; }
            set
            {
                // Raises the event only on a real change.
                if (uniqueIdentifierCrossingWithCurrentItem != value)
                {
                    uniqueIdentifierCrossingWithCurrentItem = value;
                    NotifyChange();
                }
            }
        }
        [Key(3)]
        [Display(AutoGenerateField = false)]
        public bool IsReadOnly { get; set; }

        [Key(4)]
        [Display(AutoGenerateField = false)]
        public bool Geloescht { get; set; }

        #endregion

        /// <summary>
        /// Verbreitet eine Änderung der Eigenschaft.
        /// </summary>
        /// <param name="propertyName">Name der Eigenschaft, welche den aktuellen Wert darstellt</param>
        public void NotifyChange([CallerMemberName] string propertyName = null)
        {
            // The property name comes from the caller's member name when none is given.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Diese Methode gibt die UI-Aktualisierung, die für die Überprüfung der Existenz des aktuellen Benutzers erforderlich ist, frei.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
