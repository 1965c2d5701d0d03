// Stand-in for Prism (Prism.Events), which no registry here serves: the event aggregator that view
// models are handed and keep; nothing here publishes through it.
namespace Prism.Events
{
    public interface IEventAggregator
    {
    }
}
