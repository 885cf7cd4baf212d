/*
 * Flattens the axes of every measurement graph stream into axis models, each tagged with the Id of
 * its owning stream. As a child repository it offers only two methods: a full load, and a lookup
 * of all axes under one parent stream id. Both go through ConvertToModel, which also records what
 * kind of object an axis is tied to.
 */
using Ion.Sdk.Ddr.Models.MeasurementModels;
using InterLayer.DdrLoaderAsync.Interfaces;
using InterLayer.Measurements.DataSets.Graphs;
using InterLayer.Measurements.DataSets.Limits;
using InterLayer.Measurements.DataSets.Parameter;
using InterLayer.Measurements.DataSets.Result;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.Measurement
{
    public class MeasurementGraphStreamAxisInfoAsync : IBaseAsyncInterLayerChildRepository<MeasurementGraphStreamAxisInfo>
    {
        public Task LoadList(List<MeasurementGraphStreamAxisInfo> items)
        {
            // items is filled inside the started task, stream by stream and axis by axis, so it is
            // complete only once the returned task finishes.
            var task = new Task(() =>
            {
                foreach (MeasurementGraphStream graphStrem in IntLayer.MeasurementGraphStreams)
                {
                    foreach (var graphAxis in graphStrem.StreamAxes)
                    {
                        items.Add(ConvertToModel(graphAxis, graphStrem));
                    }
                }
            });
            task.Start();
            return task;
        }

        public Task<List<MeasurementGraphStreamAxisInfo>> GetAllChildModels(int parentId)
        {
            List<MeasurementGraphStreamAxisInfo> models = new List<MeasurementGraphStreamAxisInfo>();
            foreach (MeasurementGraphStream graphStrem in IntLayer.MeasurementGraphStreams)
            {
                // Only the first stream whose Id equals parentId is used. An unknown parentId
                // gives an empty list, not null.
                if (graphStrem.Id == parentId)
                {
                    foreach (var graphAxis in graphStrem.StreamAxes)
                    {
                        models.Add(ConvertToModel(graphAxis, graphStrem));
                    }
                    return Task.FromResult(models);
                }
            }
            return Task.FromResult(models);
        }


        private MeasurementGraphStreamAxisInfo ConvertToModel(MeasurementGraphStreamAxis streamAxis, MeasurementGraphStream graphStream)
        {
            MeasurementGraphStreamAxisInfo model = new MeasurementGraphStreamAxisInfo
            {
                Id = streamAxis.Id,
                Name = streamAxis.Name,
                IsObsolete = streamAxis.IsObsolete,
                ValueDataTypeId = streamAxis.ValueDataType.Id,
                KeyStringName = streamAxis.KeyStringName,
                Caption = streamAxis.Caption,
                StreamId = graphStream.Id
            };


            //AssociatedObject
            if (streamAxis.AssociatedObject != null)
            {
                // The type code comes from the exact runtime type: 1 for MeasurementParameter, 2
                // for MeasurementResult, 3 for MeasurementResultLimit. GetType equality does not
                // match subclasses. A subclass or any other type, like a null AssociatedObject,
                // leaves both association fields at the model's initial values.
                if(streamAxis.AssociatedObject.GetType() == typeof(MeasurementParameter))
                {
                    model.AssociatedObjectTypeId = 1;
                    model.AssociatedObjectId = ((MeasurementParameter)streamAxis.AssociatedObject).Id;
                }
                else if(streamAxis.AssociatedObject.GetType() == typeof(MeasurementResult))
                {
                    model.AssociatedObjectTypeId = 2;
                    model.AssociatedObjectId = ((MeasurementResult)streamAxis.AssociatedObject).Id;
                }
                else if (streamAxis.AssociatedObject.GetType() == typeof(MeasurementResultLimit))
                {
                    model.AssociatedObjectTypeId = 3;
                    model.AssociatedObjectId = ((MeasurementResultLimit)streamAxis.AssociatedObject).Id;
                }
            }

            return model;
        }
    }
}
