/*
 * Reads measurement graphs from IntLayer.MeasurementGraphs and turns each into a Model through
 * ConvertToModel, which every public method shares. LoadList fills a list that the caller
 * supplies, on a started task. The lookup methods scan the collection synchronously and return
 * tasks that are already complete. Id and name lookups return the first match in collection order,
 * or a null model when nothing matches. List lookups keep collection order, not the order of the
 * requested keys.
 */
using InterLayer.DdrLoaderAsync.Extensions;
using InterLayer.DdrLoaderAsync.Interfaces;
using InterLayer.Measurements.DataSets.Graphs;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Model = Ion.Sdk.Ddr.Models.MeasurementModels.MeasurementGraphInfo;

namespace InterLayer.DdrLoaderAsync.Repositories.Measurement
{
    public class MeasurementGraphInfoAsync : IBaseAsyncInterLayerRepository<Model>
    {
        public Task LoadList(List<Model> items)
        {
            // The task is created cold and only runs after Start below, so items is appended to
            // off the caller's path. The caller must await the returned task before reading items.
            var task = new Task(() =>
            {
                foreach (MeasurementGraph graph in IntLayer.MeasurementGraphs)
                {
                    items.Add(ConvertToModel(graph));
                }
            });
            task.Start();
            return task;
        }

        public Task<Model> GetModel(int id)
        {
            foreach (MeasurementGraph graph in IntLayer.MeasurementGraphs)
            {
                if (graph.Id == id)
                {
                    return Task.FromResult(ConvertToModel(graph));
                }
            }
            return Task.FromResult((Model)null);
        }

        public Task<Model> GetModelByName(string name)
        {
            foreach (MeasurementGraph graph in IntLayer.MeasurementGraphs)
            {
                if (graph.Name == name)
                {
                    return Task.FromResult(ConvertToModel(graph));
                }
            }
            return Task.FromResult((Model)null);
        }

        public Task<List<Model>> GetModelsFromIds(List<int> ids)
        {
            List<Model> models = new List<Model>();
            foreach (MeasurementGraph graph in IntLayer.MeasurementGraphs)
            {
                if (ids.Contains(graph.Id))
                {
                    models.Add(ConvertToModel(graph));
                }
                // The early exit compares the number of models added so far with ids.Count. With
                // ids [4, 4] and one graph of Id 4, the count stays at 1, so the whole collection
                // is scanned and one model is returned. With an empty ids list, the check passes
                // on the first graph and an empty list comes back.
                if (models.Count == ids.Count)
                {
                    return Task.FromResult(models);
                }
            }
            return Task.FromResult(models);
        }

        public Task<List<Model>> GetModelsFromNames(List<string> names)
        {
            List<Model> models = new List<Model>();
            foreach (MeasurementGraph graph in IntLayer.MeasurementGraphs)
            {
                if (names.Contains(graph.Name))
                {
                    models.Add(ConvertToModel(graph));
                }
                if (models.Count == names.Count)
                {
                    return Task.FromResult(models);
                }
            }
            return Task.FromResult(models);
        }

        public Task<List<Model>> GetAllModels()
        {
            List<Model> models = new List<Model>();
            foreach (MeasurementGraph graph in IntLayer.MeasurementGraphs)
            {
                models.Add(ConvertToModel(graph));
            }
            return Task.FromResult(models);
        }

        private Model ConvertToModel(MeasurementGraph graph)
        {
            // ValueDataType.Id is read directly, so every graph needs a value data type. Streams
            // are not converted here; only the Id of each graph stream is kept.
            Model model = new Model
            {
                Id = graph.Id,
                Name = graph.Name,
                IsObsolete = graph.IsObsolete,
                ValueDataTypeId = graph.ValueDataType.Id,
                KeyStringName = graph.KeyStringName,
                Caption = graph.Caption
            };

            // StreamIds
            foreach (var graphStream in graph.GraphStreams)
            {
                model.StreamInfoIds.Add(graphStream.Id);
            }
            
            return model;
        }

    }
}
