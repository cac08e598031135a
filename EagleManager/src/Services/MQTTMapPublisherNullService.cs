/*
 * Empty IMQTTMapPublisherService that starts no timer and publishes nothing.
 */
using EagleManager.Contracts.Services;

namespace EagleManager.Services
{
    public class MQTTMapPublisherNullService : IMQTTMapPublisherService
    {
        public MQTTMapPublisherNullService()
        { 
        }
    }
}
