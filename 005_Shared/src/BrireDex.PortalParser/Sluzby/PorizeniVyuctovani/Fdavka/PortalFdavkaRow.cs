/*
 * Base for F-batch rows, whose empty Fill each subclass overrides to read its keys.
 */
using System;
using System.Collections.Generic;

namespace BrireDex.PortalParser.Sluzby.PorizeniVyuctovani.Fdavka
{
    public class PortalFdavkaRow : PortalRowBase, IPortalFdavkaRow, IPortalRow
    {
        public virtual void Fill(Dictionary<string, Object> dictionary)
        {
        }
    }
}
