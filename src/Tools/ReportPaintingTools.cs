/*
 * Keeps a shared list of fonts and brushes for report painting; clearing disposes each one and
 * then empties the list, so a second clear disposes nothing again.
 */
using System;
using System.Collections.Generic;

namespace Gartetix.GartetixX.Tools
{
    public static class ReportPaintingTools
    {
        /// <summary>
        /// Fonts and brushes kept by the report painting.
        /// </summary>
        private static readonly List<IDisposable> _rememberedFontsAndBrushes = new List<IDisposable>();

        public static void ClearAllRememberedFontsAndBrushes()
        {
            foreach (IDisposable lItem in _rememberedFontsAndBrushes)
            {
                lItem.Dispose();
            }
            _rememberedFontsAndBrushes.Clear();
        }
    }
}
