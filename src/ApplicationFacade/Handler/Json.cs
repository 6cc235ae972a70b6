/*
 * Field-only shapes for checkpoint-set JSON. The XR form groups little units under unit codes,
 * while the SimApp form is a flat list of little units. Because they use public fields,
 * serialization needs IncludeFields.
 */
using System.Collections.Generic;

namespace TORRONIX.ApplicationFacade.Handler
{
    class CkptSet_SimApp
    {
        public List<Little_unit> data;
    }

    class CkptSet_XR
    {
        public List<Data_XR> data;
    }
    class Data_XR
    {
        public string unit_code;
        public List<Little_unit> little_unit;
    }
    class Little_unit
    {
        public string little_unit_code;
        public List<CheckpointData> CheckpointData;
    }

    class CheckpointData
    {
        public string CKPT_code;
        public int PointType;
    }
    
}
