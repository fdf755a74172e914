using System;
using Briraria.Diagnostics;

namespace Briraria
{
    /// <summary>
    /// Provides static helper method for the BackedupRecord class.
    /// </summary>
    public static class BackedupRecord
    {
        /// <summary>
        /// Creates a new BackedupRecord with the given item.
        /// </summary>
        /// <param name="item">TableRecord which should be managed by
        /// the BackedupRecord.</param>
        /// <returns>BackedupRecord containing the given item.</returns>
        /// <exception cref="ArgumentNullException">
        /// item must not be null.
        /// </exception>
        public static BackedupRecord<T> Create<T>(T item) where T : class, IEquatable<T>, ICloner<T>
        {
            // Checked here so a null item fails with ArgumentNullException before the
            // constructor's assertion runs.
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            return new BackedupRecord<T>(item);
        }
    }

    /// <summary>
    /// Class which holds an item of type T which can be used as a backup.
    /// </summary>
    public sealed class BackedupRecord<T> where T : class, IEquatable<T>, ICloner<T>
    {
        /// <summary>
        /// Current item of the TableRecord.
        /// </summary>
        private T item;

        /// <summary>
        /// A backup which can be used to restore the Table Record
        /// to an older state.
        /// </summary>
        private T backup;

        /// <summary>
        /// Public accessor for the current item.
        /// </summary>
        public T Item { get { return this.item; } }

        /// <summary>
        /// Constructor for a BackedupRecord.
        /// </summary>
        /// <param name="item">The item of the TableRecord which
        /// is saved in the <see cref="BackedupRecord{T}"/>.</param>
        public BackedupRecord(T item)
        {
            // The backup is taken immediately, so Restore and IsEqualToBackup are usable straight
            // after construction.
            Assert.NotNull(item, nameof(item));
            this.item = item;

            // Satisfies nullable analysis until RefreshBackup assigns the real clone on the next
            // line.
            this.backup = null!;
            this.RefreshBackup();
        }

        /// <summary>
        /// Takes a current snapshot of the item and sets it as backup. <br/>
        /// When restore is called afterwards, the state of the item before
        /// this method was called, will be set as current item again.
        /// </summary>
        public void RefreshBackup()
        {
            // A deep clone is needed so that later edits to the item do not also change the
            // backup.
            this.backup = this.item.DeepClone();

            // Fails here rather than later in Restore or IsEqualToBackup, where a null backup
            // would surface as a NullReferenceException.
            if (this.backup == null)
            {
                throw new InvalidOperationException("The Result from " +
                    "\"ICloner.DeepClone()\" must not be null");
            }
        }

        /// <summary>
        /// Will reset the state of the item to the last time <see cref="RefreshBackup"/> was called.
        /// </summary>
        public void Restore()
        {
            // Restore clones the backup again instead of handing it out, so edits after Restore
            // leave the backup intact and Restore can be repeated.
            this.item = this.backup.DeepClone();
        }

        /// <summary>
        /// Provides the ability to determine whether or not the current
        /// item hasn't changed since a restore has taken place.
        /// </summary>
        /// <returns>True if the item hasn't changed after the
        /// last restore.</returns>
        public bool IsEqualToBackup()
        {
            // Relies on T's IEquatable implementation, so the answer is only as deep as T.Equals
            // compares.
            return this.backup.Equals(this.item);
        }
    }
}
