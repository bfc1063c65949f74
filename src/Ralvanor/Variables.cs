using System;
using System.Collections.Generic;
using AC;

namespace Ralvanor
{
    /// <summary>
    /// Lists of names kept in Adventure Creator global string variables, so a saved game keeps them
    /// </summary>
    public class Variables
    {
        /// <summary>
        /// Store the names of the hotspots that are off: on game save
        /// </summary>
        public static void setDisabledHotspots(List<string> disabledHotspots)
        {
            GlobalVariables.SetStringValue(Constants.DISABLED_HOTSPOTS, string.Join(Constants.VARIABLES_SEPARATOR, disabledHotspots));
        }

        /// <summary>
        /// Get the names of the hotspots stored as off, null when none are stored
        /// </summary>
        public static List<string> getDisabledHotspots()
        {
            List<string> disabledHotspots = getList(Constants.DISABLED_HOTSPOTS);
            return disabledHotspots.Count > 0 ? disabledHotspots : null;
        }

        /// <summary>
        /// Forget the hotspots stored as off
        /// </summary>
        public static void clearDisabledHotspots()
        {
            GlobalVariables.SetStringValue(Constants.DISABLED_HOTSPOTS, "");
        }

        /// <summary>
        /// Get the names of the map hotspots the player has found, filled by the ActionLists
        /// </summary>
        public static List<string> getMapHotspots()
        {
            return getList(Constants.MAP_HOTSPOTS);
        }

        /// <summary>
        /// Check if the player has found no map hotspot
        /// </summary>
        public static bool isMapHotspotsEmpty()
        {
            return getMapHotspots().Count == 0;
        }

        private static List<string> getList(int variableId)
        {
            string value = GlobalVariables.GetStringValue(variableId);
            return new List<string>(value.Split(Constants.VARIABLES_SEPARATOR, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
