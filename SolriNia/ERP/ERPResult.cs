/*
 * Result of an ERP call: an overall status, an order id, and for each rejected Item a list of text
 * and status pairs.
 */
using SolriNia.Models.AthProject;
using System;
using System.Collections.Generic;

namespace SolriNia.ERP
{
    public class ERPResult
    {
        public ResultStatus Status { get; set; }
        public Dictionary<Item, List<Tuple<string, ResultStatus>>> InvalidItems { get; set; }
        public int OrderId { get; set; }
    }
}
