/*
 * Converts each measurement graph stream into a model that lists the ids of its axes, using the
 * same lookup set as the graph repository. LoadList fills the list in the background, and the
 * other methods are synchronous scans that return completed tasks. Id and name lookups return the
 * first stream in collection order or a null model. List lookups keep collection order and stop
 * early once as many models as keys have been collected. The axis ids stored here are the same Id
 * values the axis repository emits for each stream, since both read StreamAxes.
 */
using InterLayer.DdrLoaderAsync.Interfaces;
using InterLayer.Measurements.DataSets.Graphs;
using System.Collections.Generic;
using System.Threading.Tasks;
using Model = Ion.Sdk.Ddr.Models.MeasurementModels.MeasurementGraphStreamInfo;

namespace InterLayer.DdrLoaderAsync.Repositories.Measurement
{
    public class MeasurementGraphStreamInfoAsync : IBaseAsyncInterLayerRepository<Model>
    {
        public Task LoadList(List<Model> items)
        {
            // Conversion happens only after Start, so the caller must await the returned task
            // before reading items.
            var task = new Task(() =>
            {
                foreach (MeasurementGraphStream graphStream in IntLayer.MeasurementGraphStreams)
                {
                    items.Add(ConvertToModel(graphStream));
                }
            });
            task.Start();
            return task;
        }

        public Task<Model> GetModel(int id)
        {
            foreach (MeasurementGraphStream graphStream in IntLayer.MeasurementGraphStreams)
            {
                if (graphStream.Id == id)
                {
                    return Task.FromResult(ConvertToModel(graphStream));
                }
            }
            return Task.FromResult((Model)null);
        }

        public Task<Model> GetModelByName(string name)
        {
            foreach (MeasurementGraphStream graphStream in IntLayer.MeasurementGraphStreams)
            {
                // The string == comparison is ordinal and case-sensitive, so "Stream" and "stream"
                // are different names.
                if (graphStream.Name == name)
                {
                    return Task.FromResult(ConvertToModel(graphStream));
                }
            }
            return Task.FromResult((Model)null);
        }

        public Task<List<Model>> GetModelsFromIds(List<int> ids)
        {
            List<Model> models = new List<Model>();
            foreach (MeasurementGraphStream graphStream in IntLayer.MeasurementGraphStreams)
            {
                if (ids.Contains(graphStream.Id))
                {
                    models.Add(ConvertToModel(graphStream));
                }
                // Duplicate keys are counted. Ids [7, 7] can never be matched by a single stream,
                // so the scan runs to the end and returns one model.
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
            foreach (MeasurementGraphStream graphStream in IntLayer.MeasurementGraphStreams)
            {
                if (names.Contains(graphStream.Name))
                {
                    models.Add(ConvertToModel(graphStream));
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
            foreach (MeasurementGraphStream graphStream in IntLayer.MeasurementGraphStreams)
            {
                models.Add(ConvertToModel(graphStream));
            }
            return Task.FromResult(models);
        }


        private Model ConvertToModel(MeasurementGraphStream graphStream)
        {
            // Unlike the graph model, no value data type is copied. The model carries only the
            // stream's identity fields and the ids of its axes.
            Model model = new Model
            {
                Id = graphStream.Id,
                Name = graphStream.Name,
                IsObsolete = graphStream.IsObsolete,
                KeyStringName = graphStream.KeyStringName,
                Caption = graphStream.Caption
            };

            // AxisInfoIds
            foreach (var axis in graphStream.StreamAxes)
            {
                model.AxisInfoIds.Add(axis.Id);
            }

            return model;
        }
    }
}
