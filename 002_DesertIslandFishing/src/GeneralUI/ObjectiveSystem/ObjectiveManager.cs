/*
 * An objective manager whose constructor, update and draw methods have empty bodies.
 */
namespace DesertIslandFishing.GeneralUI.ObjectiveSystem {
	internal class ObjectiveManager {
		public ObjectiveManager() {
		}

		public void UpdateObjectiveManager() {
		}

		public void DrawObjectiveManager() {
		}
	}
}
