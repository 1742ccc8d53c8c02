/*
 * Implements the data-controller load and save hooks with empty bodies, so it keeps no statistics
 * state.
 */
using Assets.Scripts.IOToolkit.ComponentModel;

namespace Assets.Scripts.System.Controllers {
	public class StatisticsController : IDataController {
		#region IDataController implementation

		public void Load() {
		}

		public void Save() {
		}
		#endregion
		
	}
}
