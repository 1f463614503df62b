// Placeholder from the replacement of the shared Mitevex.ApiClient.Abstractions package: the sign-in
// service behind these credentials is not rebuilt, and no file of the client library reads a member of it.
namespace Mitevex.ApiClient.Abstractions.Models;

public class ClientCredentials
{
}
