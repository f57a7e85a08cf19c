/*
 * Declares an empty base class with only a parameterless constructor.
 */
namespace Spring.UI.Managers {
    class ManagerBase {
        public ManagerBase() {
        }
    }
}
