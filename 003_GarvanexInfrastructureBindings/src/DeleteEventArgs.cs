namespace Garvanex.Infrastructure.Bindings
{
    using System;
    using System.Collections;

    /// <summary>
    /// Предоставляет данные для события удаления элементов.
    /// </summary>
    public class DeleteEventArgs
        : EventArgs
    {
        #region Constructors and Destructors

        /// <summary>
        /// Подготавливает экземпляр <see cref="DeleteEventArgs"/>.
        /// </summary>
        /// <param name="items">
        /// Удаляемые элементы.
        /// </param>
        public DeleteEventArgs(IList items)
        {
            // The list is stored as given, with no copy and no null check.
            Items = items;
        }

        #endregion       

        #region Public Properties

        /// <summary>
        /// Получает список удаляемых элементов.
        /// </summary>
        public IList Items
        {
            get;
            private set;
        }
        #endregion
    }
}
