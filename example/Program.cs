/*
 * Runs seven small demos over the shared objects, each printing a numbered line. They store an
 * entity and read it back through its base type, build trailers from feed values and validate
 * them, and give a contributed list a repeated category. They also feed a conversation history
 * twelve messages, filter liked tags by degree, archive one of three liked movies, and drive a
 * favourite-movies session through IFormSessionable. The only value the demos share is the
 * favourite pattern string, built in the sixth demo and reused in the seventh.
 */
using Common.SharedObject;
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;

// 1. An entity stored and read back through its base type.
var serializer = new DataContractSerializer(typeof(CommonEntity));
var stream = new MemoryStream();
serializer.WriteObject(stream, new Film { Name = "Alien", Link = "/film/alien" });
// WriteObject leaves the stream at its end, so the stream is rewound for ReadObject to start from
// the first byte.
stream.Position = 0;
var entity = (CommonEntity)serializer.ReadObject(stream);
Console.WriteLine($"1. read back: {entity.GetType().Name} {entity.GetName()} {entity.GetLink()}");

// 2. Trailers from a feed item.
var trailer = new Trailer("/video/dune", "Dune", new DateTime(2026, 12, 1), "dune.jpg");
Console.WriteLine($"2. trailer {trailer.Video.Title} {trailer.Video.Link} ({trailer.Video.Image}) validated: {trailer.IsValidated()}");
Console.WriteLine($"   without a link validated: {new Trailer("", "Dune", new DateTime(2026, 12, 1), "dune.jpg").IsValidated()}");

// 3. A contributed list given the same category twice.
var provider = new ContributionMoviesProvider { Name = "contributions" };
provider.Categories.Add(new ContributionMoviesCategory { Name = "Noël" });
// The same name goes in twice, and the printed count shows whether the list keeps the duplicate.
provider.Categories.Add(new ContributionMoviesCategory { Name = "Noël" });
Console.WriteLine($"3. categories: {provider.Categories.Count}");

// 4. Conversation history.
var history = new ProviderConversations("user-1");
// Creation times rise a minute apart, so message 11 is the newest of the twelve.
for (int i = 0; i < 12; i++) history.Add(new Conversation { CreatedDate = DateTime.Now.AddMinutes(i), Message = "message " + i });
Console.WriteLine($"4. conversations kept: {history.Conversations.Count}, newest: {history.Conversations[0].Message}");

// 5. Liked tags.
var tags = new ElementsSystemLiked(new UserConversations()) { LastAskedElement = "action", UpdateDate = DateTime.Now.AddDays(-5) };
tags.Elements.Add(new ElementLiked { Name = "action", Degree = 1 });
tags.Elements.Add(new ElementLiked { Name = "drame", Degree = 1 });
tags.Elements.Add(new ElementLiked { Name = "horreur", Degree = 2 });
Console.WriteLine($"5. degree 1: {string.Join(", ", tags.GetElements(1))}; ask again: {tags.ToRePushAsk()}");

// 6. Liked movies.
var favourite = ElementLikedMovieType.AlreadySeenAndMyFavorite.ToString();
var movies = new MoviesSystemLiked(new UserConversations());
foreach (var link in new[] { "/film/alien", "/film/dune", "/film/heat" })
    movies.Elements.Add(new MovieLiked { Movie = new Film { Link = link }, Degree = 1, Pattern = favourite });
// Archiving the first movie shows which of the two printed lists still includes it.
movies.Elements[0].Archive();
Console.WriteLine($"6. links: {string.Join(", ", movies.GetLinks())}; favourites: {string.Join(", ", movies.GetFavoritesMovies().Select(m => m.GetLink()))}");

// 7. The favourite-movies session.
var userMovies = new MoviesSystemLiked(new UserConversations());
IFormSessionable session = new MoviesSystemSessionHandler(userMovies);
session.Perform();
Console.WriteLine($"7. open: {session.SessionIsOpen()}; begin: {session.GetBeginMessageSession()}");
// This favourite is added after Perform, and the handler reads userMovies directly, so it changes
// what the medium check reports.
userMovies.Elements.Add(new MovieLiked { Movie = new Film { Link = "/film/alien" }, Pattern = favourite });
Console.WriteLine($"   medium: {session.IsMediumMessageSession()}; {session.GetMediumMessageSession()}");
session.CloseSession();
Console.WriteLine($"   open: {session.SessionIsOpen()}; conclusion: {session.GetConclusionMessageSession()}");
