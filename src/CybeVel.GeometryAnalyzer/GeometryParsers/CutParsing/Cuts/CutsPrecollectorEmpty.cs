using CybeVel.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using CybeVel.GeometryAnalyzer.Models;
using System.Collections.Generic;

namespace CybeVel.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    /// <summary> Пустой препроцессор, отсутствует поиск и будет использован весь набор фейсов. </summary>
    public class CutsPrecollectorEmpty : ICutsPrecollector
    { 
        public List<CutInfo> CollectPossibleCuts(
                    IParsedElement parsedElement,
                    List<FaceInfo> allFacesCur)
        {
            // Both arguments are ignored; the caller gets this same Cuts list, so changing the
            // result changes Cuts.
            return Cuts;
        }

        /// <summary>
        /// Starts empty; setting null makes CollectPossibleCuts return null.
        /// </summary>
        public List<CutInfo> Cuts { get; set; } = new List<CutInfo>();
    }
}
