/*
 * Fills the parameter mapping collection either from XML or from a SQLite table. Each mapping's
 * structure and measurement parameter ids are resolved through the IntLayer parameter collections.
 * Entries whose parameters or attributes can't be resolved are skipped, logged as warnings and
 * added to the startup error list, so loading goes on past bad data. The XML form stores one
 * element per mapping with nested attribute pairs, while the table stores one row per attribute
 * pair.
 */
using System;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using InterLayer.Core;
using Ion.PvDb.Core.DbContext;
using SqlLitePhyInterface;

namespace InterLayer.ParameterMappings
{
   public class ParameterMappings : CoreEntities<ParameterMapping, ParameterMappings>
   {
      public const string BaseTag = "ParameterMap";

      /// <summary>
      /// A missing child element or attribute makes Element or Attribute return null, and reading
      /// Value then throws, so only unresolved ids are skipped softly.
      /// </summary>
      public override void LoadFromXml(XElement element)
      {
         LoadHeaderAndGroupDataFromXml(element);
         foreach (XElement mapElement in element.Element("ParameterMappings").Elements(BaseTag))
         {
            int id   = Convert.ToInt32(mapElement.Attribute("Id").Value);
            string name = mapElement.Element("Name").Value;

            string caption   = mapElement.Element("Caption").Value;
            int    spId      = Convert.ToInt32(mapElement.Element("StructureParameterId").Value);
            int    mpId      = Convert.ToInt32(mapElement.Element("MeasurementParameterId").Value);
            // A lookup that returns null here skips the whole map, attribute pairs included.
            var    structure = IntLayer.StructureParameters.GetById(spId);
            if (structure == null)
            {
               string message = $"Structure Parameter ID::{spId} not found in {nameof(ParameterMappings)} => {nameof(LoadFromXml)}";
               IntLayer.AddToStartUpErrorList(message);
               ExceptionHandler.Logger.IonLogger.Warning(message);
               continue;
            }

            var measurement = IntLayer.MeasurementParameters.GetById(mpId);
            if (measurement == null)
            {
               string message = $"Measurement Parameter ID::{mpId} not found in {nameof(ParameterMappings)} => {nameof(LoadFromXml)}";
               IntLayer.AddToStartUpErrorList(message);
               ExceptionHandler.Logger.IonLogger.Warning(message);
               continue;
            }

            ParameterMapping tmp = new ParameterMapping(id++, name, caption, structure, measurement);
           
            var attsElements    = mapElement.Element("AttributeMaps").Elements("AttributeMap");
            foreach (XElement attrMapElement in attsElements)
            {
               string spAttrName = attrMapElement.Attribute("SPrAttName").Value;
               // SingleOrDefault throws if two values share the name. A name that is not found
               // skips just this pair, and the mapping is still added with the pairs that did
               // resolve.
               if (structure.Values.SingleOrDefault(a => a.KeyStringName == spAttrName) == null)
               {
                  string message = $"Structure Parameter ID::{structure.Id} => Attribute:: {spAttrName} not found in {nameof(ParameterMappings)} => {nameof(LoadFromXml)}";
                  IntLayer.AddToStartUpErrorList(message);
                  ExceptionHandler.Logger.IonLogger.Warning(message);
                  continue;
               }
               string mpAttrName = attrMapElement.Attribute("MPrAttName").Value;
               if (measurement.Values.SingleOrDefault(a => a.KeyStringName == mpAttrName) == null)
               {
                  string message = $"Measurement Parameter ID::{measurement.Id} => Attribute:: {mpAttrName} not found in {nameof(ParameterMappings)} => {nameof(LoadFromXml)}";
                  IntLayer.AddToStartUpErrorList(message);
                  ExceptionHandler.Logger.IonLogger.Warning(message);
                  continue;
               }

               var map = new AttributeMap(spAttrName, mpAttrName);
               tmp.AttributeMaps.Add(map);
            }
            Add(tmp);
         }
      }

      public override void LoadFromSqLite(string path)
      {
         // Only the Integrated password setting opens the database with the password flag set.
         bool                     withPass = InterLayer.AppConfigInstance.DataBaseAppConfig.PasswordManaging == AppConfiguration.DataBaseAppConfig.DataBaseSchemaPasswordManaging.Integrated;
         
         SqLiteLogic              sqLite   = ToSqlInterface.ConnectToTheDataBase(path, false, withPass);
         DataTable                dt       = sqLite.GetDataTable("SELECT * FROM ParametersMappings");
         foreach (DataRow row in dt.Rows)
         {
            int    id   = Convert.ToInt32(row["MappingId"]);
            int    spid = Convert.ToInt32(row["SoParamId"]);
            int    mpid = Convert.ToInt32(row["MsParamId"]);
            string name = row["Name"].ToString();
            string caption = row["Caption"].ToString();
            // Rows are grouped by their structure and measurement parameter pair, not by
            // MappingId. The first row creates the mapping and later rows only add pairs, so their
            // id, name and caption are ignored. For example, rows (sp 5, mp 9, A, B) and (sp 5, mp
            // 9, C, D) give one mapping with two pairs. The search also matches mappings already
            // in the collection before this call.
            ParameterMapping mapping = this.SingleOrDefault(a => a.StructureParameter.Id == spid && a.MeasurementParameter.Id == mpid);
            if (mapping == null)
            {
               var structure = IntLayer.StructureParameters.GetById(spid);
               var measurement = IntLayer.MeasurementParameters.GetById(mpid);
               // As in the XML loader, rows whose parameters are not found by GetById are skipped
               // and reported.
               if (structure == null || measurement == null)
               {
                  string message = $"Structure Parameter ID::{spid} or Measurement Parameter ID::{mpid} not found in {nameof(ParameterMappings)} => {nameof(LoadFromSqLite)}";
                  IntLayer.AddToStartUpErrorList(message);
                  ExceptionHandler.Logger.IonLogger.Warning(message);
                  continue;
               }
               mapping = new ParameterMapping(id, name, caption, structure, measurement);
               Add(mapping);
            }

            string spAttrName = row["SoParamAtt"].ToString();
            string mpAttrName = row["MsParamAtt"].ToString();
            // A "-1" in either attribute column marks a row that only declares the mapping. The
            // mapping stays added, with no pair from this row.
            if (spAttrName == "-1" || mpAttrName == "-1")
            {
               continue;
            }

            mapping.AttributeMaps.Add(new AttributeMap(spAttrName, mpAttrName));
         }

      }
   }
}
