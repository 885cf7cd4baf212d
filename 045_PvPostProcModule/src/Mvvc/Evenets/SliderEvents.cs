using Ion.Tools.Common;

namespace PvPostProcModule.Mvvc.Evenets;

/// <summary>Asks the STC chart for its slider voltage.</summary>
public class RequestSliderValueEvent { }

/// <summary>The STC chart's slider voltage.</summary>
public class GetSliderValueEvent : PubSubEvent<double>
{
    public GetSliderValueEvent(double payload) : base(payload) { }
}
