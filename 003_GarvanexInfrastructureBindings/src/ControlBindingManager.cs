/*
 * Gives each thread its own registry of ControlBindings, one per control. The indexer hands out
 * the set for a control, creating and tracking it on first use. When that control's handle is
 * destroyed, its entry is removed and disposed.
 */
namespace Garvanex.Infrastructure.Bindings
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Threading;

    /// <summary>
    /// Хранит привязки контролов для текущего потока и освобождает их
    /// при уничтожении дескриптора контрола.
    /// </summary>
    public class ControlBindingManager
    {
        #region Свойства и члены экземпляра

        public static ControlBindingManager Default
        {
            get
            {
                // ThreadLocal creates one manager lazily per thread, so controls created on
                // different threads never share a registry.
                return BindingManagerThreadLocal.Value;
            }
        }

        /// <summary>
        /// Получить привязки указанного контрола
        /// </summary>
        public ControlBindings this[Control owner]
        {
            get
            {
                ControlBindings result;
                if (_bindingManagers.TryGetValue(owner, out result))
                {
                    return result;
                }
                // A control already being disposed gets a fresh set that is neither stored nor
                // hooked to HandleDestroyed, so asking again returns a different set.
                if (owner.Disposing)
                {
                    return new ControlBindings(owner);
                }
                result = new ControlBindings(owner);
                _bindingManagers.Add(owner, result);
                // Subscribed after the ControlBindings constructor hooks the same event, so when
                // the handle is destroyed the set clears itself first and is then disposed here.
                result.Control.HandleDestroyed += OwnerHandleDestroyed;
                return result;
            }
        }
        
        private void OwnerHandleDestroyed(object sender, System.EventArgs e)
        {
            var owner = (Control)sender;
            // Removes the entry before disposing it, and detaches the handler, so a later lookup
            // for the same control builds a new set.
            var manager = _bindingManagers[owner];
            _bindingManagers.Remove(owner);
            owner.HandleDestroyed -= OwnerHandleDestroyed;
            manager.Dispose();
        }

        #endregion

        #region Static

        /// <summary>
        /// Привязки, зарегистрированные для контролов
        /// </summary>
        private readonly Dictionary<Control, ControlBindings> _bindingManagers
            = new Dictionary<Control, ControlBindings>();

        private static readonly ThreadLocal<ControlBindingManager> BindingManagerThreadLocal = new ThreadLocal<ControlBindingManager>(() => new ControlBindingManager());

        #endregion
    }
}
