/*
 * A job that runs through Execute and writes into OutputFolder.
 */
using System;

namespace GalroNix.WeConvert.Domain
{
    public abstract class JobHandler
    {
        public String OutputFolder { get; set; }

        public abstract void Execute();
    }
}
