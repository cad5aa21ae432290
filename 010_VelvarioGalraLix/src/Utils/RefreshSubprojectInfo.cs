/*
 * Holds the master task id, path, cloud flag and last-checked time for one subproject.
 */
using System;

namespace Velvario.GalraLix.src.Utils
{
	public class RefreshSubprojectInfo
    {
		public int MasterTaskUniqueId { get; set; }

		public string SubprojectPath { get; set; }

		public bool IsFromCloud { get; set; } = false;

        public DateTime LastCheckedTime { get; set; } = default;
    }
}
