/*
 * Offers a query type whose only field returns a constant version string, without reading any
 * project file.
 */
using System;
using System.Linq.Expressions;
using HotChocolate;
using HotChocolate.Data.Filters;
using HotChocolate.Data.Filters.Expressions;
using HotChocolate.Language;
using HotChocolate.Resolvers;
using HotChocolate.Types;
using Velvario.Graph.Mpp.Extensions;
using Velvario.Graph.Mpp.Models;
using ValdeTra.Mpp;

namespace Velvario.Graph.Mpp
{
    public class QueryEmpty
    {
        public string Version()
        {
            return "1.0.0";
        }
    }
}
