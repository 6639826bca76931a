/*
 * Checks the shared objects with xUnit facts. The facts cover data-contract and BSON round trips,
 * trailer validation, contributed categories kept one per name, a ten-message history, liked tags
 * by degree with the rule for asking again, and liked movies with links, favourites and a
 * favourites question that closes after a count. RoundTrip writes a value to a memory stream and
 * reads it back with a serializer for the declared type, so every fact that calls it checks what
 * survives storage. Apart from the Favourite string, each fact builds its own objects.
 */
using Common.SharedObject;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Xunit;

namespace Common.SharedObject.Tests
{
    public class DataJobsTests
    {
        /// <summary>
        /// Pattern holds the enum's name as text, so the string is built once and reused for every
        /// liked movie in these facts.
        /// </summary>
        private static readonly string Favourite = ElementLikedMovieType.AlreadySeenAndMyFavorite.ToString();

        /// <summary>
        /// The serializer follows the static type T rather than the runtime type, so a Film passed
        /// as a CommonEntity checks whether a base-type contract restores the subtype.
        /// </summary>
        private static T RoundTrip<T>(T value)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                // The stream is rewound because WriteObject leaves the position at its end, where
                // ReadObject would find nothing to read.
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        [Fact]
        public void EntitiesKeepTheirKindAndValuesWhenStored()
        {
            var film = new Film { Name = "Alien", Link = "/film/1" };
            film.ExtraNames.Add("Le huitième passager");
            // The loop variable is a CommonEntity, so T is inferred as CommonEntity for both the
            // film with an extra name and the cinema.
            foreach (var entity in new CommonEntity[] { film, new Cinema { Name = "Le Rex", Link = "/cinema/2" } })
            {
                var read = RoundTrip(entity);
                // IsType checks the exact runtime type, so the object read back must be a Film or
                // a Cinema, not a plain CommonEntity.
                Assert.IsType(entity.GetType(), read);
                Assert.Equal(entity.Name, read.GetName());
                Assert.Equal(entity.Link, read.GetLink());
                Assert.Equal(entity.ExtraNames, read.ExtraNames);
            }

            // Unknown matches no member, and the fact expects BSON deserialization still to
            // succeed and keep the name.
            var document = new BsonDocument { { "Name", "Alien" }, { "Link", "/film/1" }, { "Unknown", 3 } };
            Assert.Equal("Alien", BsonSerializer.Deserialize<CommonEntity>(document).GetName());
        }

        [Fact]
        public void TrailerFromAFeedItemIsValidatedOnlyWithNameLinkAndDate()
        {
            var date = new DateTime(2026, 12, 1);
            // The constructor takes the link, title, date and image in that order, and the next
            // assertion shows how they map onto Video.
            var trailer = new Trailer("/video/7", "Dune", date, "dune.jpg");
            Assert.Equal(("/video/7", "Dune", "dune.jpg"), (trailer.Video.Link, trailer.Video.Title, trailer.Video.Image));
            Assert.True(trailer.IsValidated());
            // Each failing case removes one of the title, the link or the date, with
            // DateTime.MinValue counted as no date. The image is never varied.
            Assert.False(new Trailer("/video/7", "", date, "dune.jpg").IsValidated());
            Assert.False(new Trailer(null, "Dune", date, "dune.jpg").IsValidated());
            Assert.False(new Trailer("/video/7", "Dune", DateTime.MinValue, "dune.jpg").IsValidated());
        }

        [Fact]
        public void ContributedCategoriesAreOneByNameAndItemsMatchWhateverTheYear()
        {
            var provider = new ContributionMoviesProvider();
            provider.Categories.Add(new ContributionMoviesCategory { Name = "Noël" });
            // This entry has the same name as the first but a different Id, and the fact expects a
            // single category, so categories are told apart by name here.
            provider.Categories.Add(new ContributionMoviesCategory { Name = "Noël", Id = Guid.NewGuid() });
            var category = Assert.Single(provider.Categories);

            category.Movies.Add(new ContributionMoviesItem { Name = "Love Actually", Year = "2003" });
            // Contains finds an item whose Year differs from the stored one, so item equality is
            // expected to ignore Year.
            Assert.Contains(new ContributionMoviesItem { Name = "Love Actually", Year = "2004" }, category.Movies);
            // Equals(null) must return false rather than throw.
            Assert.False(category.Equals(null));
        }

        [Fact]
        public void ConversationHistoryKeepsTheTenNewestFirst()
        {
            var history = new ProviderConversations("user-1");
            var start = new DateTime(2026, 1, 1);
            // Creates twelve messages a minute apart, from m0 (oldest) to m11 (newest).
            for (int i = 0; i < 12; i++) history.Add(new Conversation { CreatedDate = start.AddMinutes(i), Message = "m" + i });

            // Range(2, 10) gives m2 to m11, and reversed it starts at m11. So the two oldest
            // messages are dropped and the newest comes first.
            Assert.Equal(Enumerable.Range(2, 10).Reverse().Select(i => "m" + i), history.Conversations.Select(c => c.Message));
        }

        [Fact]
        public void LikedElementsByDegreeAndWhenToAskAgain()
        {
            var tags = new ElementsSystemLiked(new UserConversations());
            tags.Elements.AddRange(new[] {
                new ElementLiked { Name = "action", Degree = 1 },
                new ElementLiked { Name = "drame", Degree = 1 },
                new ElementLiked { Name = "horreur", Degree = 2 } });
            // The second argument excludes names: degree 1 gives action and drame, and drame is
            // then removed.
            Assert.Equal(new[] { "action" }, tags.GetElements(1, new List<string> { "drame" }));
            Assert.Equal(new[] { "action", "drame" }, tags.GetElements(1));
            // A list of degrees combines their elements in insertion order.
            Assert.Equal(new[] { "action", "drame", "horreur" }, tags.GetElements(new List<int> { 1, 2 }));
            Assert.True(tags.HasElements(2));
            Assert.False(tags.HasElements(3));

            IRelaunchableElement relaunchable = tags;
            // AreadyAsked stays false until LastAskedElement is set.
            Assert.False(tags.AreadyAsked());
            tags.LastAskedElement = "action";
            Assert.True(tags.AreadyAsked());
            // Until UpdateDate is set, ToRePushAsk is false even though an element was asked. An
            // UpdateDate four days old gives true and one two days old gives false.
            Assert.False(relaunchable.ToRePushAsk());
            tags.UpdateDate = DateTime.Now.AddDays(-4);
            Assert.True(relaunchable.ToRePushAsk());
            tags.UpdateDate = DateTime.Now.AddDays(-2);
            Assert.False(relaunchable.ToRePushAsk());
            tags.UpdateDate = DateTime.Now.AddDays(-4);
            // The element "end" counts as asked but makes CanAskIt false, and then even a
            // four-day-old UpdateDate gives no new question.
            tags.LastAskedElement = "end";
            Assert.True(tags.AreadyAsked());
            Assert.False(tags.CanAskIt());
            Assert.False(relaunchable.ToRePushAsk());
        }

        [Fact]
        public void LikedMoviesLinksFavouritesAndTheFavouritesQuestion()
        {
            var movies = new MoviesSystemLiked(new UserConversations());
            // With no elements, HasLastElements is false.
            Assert.False(movies.HasLastElements(1, ElementLikedMovieType.AlreadySeenAndMyFavorite));
            var first = new MovieLiked { Movie = new Film { Link = "/film/1" }, Degree = 1, Pattern = Favourite };
            var second = new MovieLiked { Movie = new Film { Link = "/film/2" }, Degree = 3, Pattern = Favourite };
            var third = new MovieLiked { Movie = new Film { Link = "/film/3" }, Degree = 2, Pattern = Favourite };
            movies.Elements.AddRange(new[] { first, second, third });

            Assert.Equal(new[] { "/film/1", "/film/2", "/film/3" }, movies.GetLinks());
            // With degrees 1, 3 and 2, GetLinks(2) keeps the second and third movies, so degree 1
            // falls below the cut.
            Assert.Equal(new[] { "/film/2", "/film/3" }, movies.GetLinks(2));
            first.Archive();
            // After archiving, the first movie leaves the favourites, but the GetLinks check below
            // shows it still has its link listed.
            Assert.Equal(new[] { second, third }, movies.GetFavoritesMovies());
            // With two favourites left, the fact expects HasLastElements to hold for 2 and fail
            // for 3.
            Assert.True(movies.HasLastElements(2, ElementLikedMovieType.AlreadySeenAndMyFavorite));
            Assert.False(movies.HasLastElements(3, ElementLikedMovieType.AlreadySeenAndMyFavorite));
            // RemoveElement is given a new object that carries only the link, so removal matches
            // on the movie's link rather than on the reference.
            movies.RemoveElement(new MovieLiked { Movie = new Film { Link = "/film/2" } });
            Assert.Equal(new[] { "/film/1", "/film/3" }, movies.GetLinks());

            IRelaunchableElement relaunchable = movies;
            Assert.False(relaunchable.ToRePushAsk());
            // Counts one to three each allow another question, and the fourth increase closes it,
            // after which ToRePushAsk is false.
            for (int i = 1; i <= 3; i++)
            {
                movies.IncreaseFavoritesMoviesQuestionCount();
                Assert.True(relaunchable.ToRePushAsk());
            }
            movies.IncreaseFavoritesMoviesQuestionCount();
            Assert.True(movies.FavoritesMoviesQuestionIsClosed());
            Assert.False(relaunchable.ToRePushAsk());
        }

        [Fact]
        public void UserDataTravelsWithoutItsParent()
        {
            // Parent is the UserConversations given to the constructor. The fact expects it not to
            // travel through serialization, while Session and the question count do.
            var movies = new MoviesSystemLiked(new UserConversations()) { Session = new ElementSession { State = true }, FavoritesMoviesQuestionCount = 2 };
            var movie = new MovieLiked { Movie = new Film { Name = "Alien", Link = "/film/1" }, Degree = 2, Pattern = Favourite };
            movie.Roles.Add(new RoleLiked { Person = new Person { Name = "Sigourney Weaver" }, Role = "Ripley" });
            movies.Elements.Add(movie);

            var read = RoundTrip(movies);
            Assert.Null(read.Parent);
            Assert.True(read.Session.State);
            Assert.Equal(2, read.FavoritesMoviesQuestionCount);
            var readMovie = Assert.Single(read.GetFavoritesMovies());
            // Movie is declared as IFilmBase, yet it must come back as a Film.
            Assert.IsType<Film>(readMovie.Movie);
            Assert.Equal("/film/1", readMovie.GetLink());
            var role = Assert.Single(readMovie.GetRoles());
            // Actor supplies the name, while Person must keep the Person type, so both are
            // expected to read the same person.
            Assert.Equal(("Ripley", "Sigourney Weaver"), (role.Role, role.Actor.Name));
            Assert.IsType<Person>(role.Person);

            var room = new ProjectingRoom { Name = "Salle 1", Lat = "48.85" };
            room.Formats.Add(new ProjectingFormat { Name = "VOST" });
            room.Formats[0].Seances.Add(new Seance { Time = "20:30" });
            // The room's nested formats and showings must all come back through the same round
            // trip.
            var readRoom = RoundTrip(room);
            Assert.Equal(("Salle 1", "48.85"), (readRoom.Name, readRoom.Lat));
            Assert.Equal("VOST", readRoom.Formats.Single().Name);
            Assert.Equal("20:30", readRoom.Formats.Single().Seances.Single().Time);
        }
    }
}
