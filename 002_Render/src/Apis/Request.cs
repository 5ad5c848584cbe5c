/*
 * Sends JSON POST requests to a GraphQL endpoint and wraps several account and store operations as
 * GraphQL queries and mutations. Every wrapper builds a query/variables object and passes it
 * through GraphqlApiAsync into PostAsync. PostAsync picks an endpoint through GetApiUrl when none
 * is given, attaches the saved bearer token, waits for the reply and throws unless the body's
 * "code" is "0". On the steam platform one fixed endpoint is used. Elsewhere a random mirror is
 * taken from a shared static list and removed, and a failed request retries on another mirror
 * until the list runs out. The login and sign-in calls store the returned token and user in
 * PlayerPrefs, and later requests read the token back from there.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;
using Newtonsoft.Json.Linq;

namespace Render.Apis
{
    public static class Request
    {
        /// <summary>
        /// Used for every request when App.platform is "steam"; it is never removed from anything
        /// and never retried.
        /// </summary>
        private static readonly string defaultUrl = "https://api.storyservice.example/graphql";

        /// <summary>
        /// Mirror pool shared by all calls for the life of the process. GetApiUrl removes each
        /// entry it hands out, so each of the five mirrors is handed out at most once.
        /// </summary>
        private static List<string> urls = new List<string>()
        {
            "https://api.mirror-one.example/graphql",
            "https://api.mirror-two.example/graphql",
            "https://api.mirror-three.example/graphql",
            "https://api.mirror-four.example/graphql",
            "https://api.mirror-five.example/graphql"
        };

        /// <summary>
        /// Picks the endpoint for a request. Outside steam it draws a random mirror and removes it,
        /// so with five entries the sixth call finds the list empty, logs an error and returns
        /// null.
        /// </summary>
        public static string GetApiUrl()
        {
            if ( App.platform.Equals( "steam" ) )
            {
                return defaultUrl;
            }
            if ( urls.Count <= 0 )
            {
                LogLog.Error( "no urls" );
                return null;
            }
            var random = new System.Random();
            // Next(Count) gives an index from 0 to Count-1, so every remaining mirror can be
            // chosen.
            int index = random.Next( urls.Count );

            string url = urls[index];
            urls.Remove( url );

            return url;
        }

        /// <summary>
        /// Posts body as JSON and returns the parsed response object. A null url means one is
        /// chosen through GetApiUrl; a null body or null headers become empty objects. It throws on
        /// a transport or HTTP failure once no retry is possible, and on any response whose "code"
        /// field is not the string "0".
        /// </summary>
        public static async Task<JObject> PostAsync(
            string url,
            JObject body,
            JObject headers = null
        )
        {
            // Read on every call, so a token saved by FirebaseLogin or FirebaseSignin is sent with
            // all later requests.
            string token = PlayerPrefs.GetString( "token" );

            url     = url ?? GetApiUrl();
            body    = body ?? new JObject();
            headers = headers ?? new JObject();

            LogLog.Debug( "POST " + url );
            string bodyData = Utils.JSON.Stringify( body );
            byte[] bodyRawBuffer = Encoding.UTF8.GetBytes( bodyData );
            using UnityWebRequest request = UnityWebRequest.Post( url, bodyData );
            // UnityWebRequest.Post with a string body sets up form-style upload data. Replacing
            // the upload handler with the raw UTF-8 bytes sends the JSON text unchanged.
            request.uploadHandler = new UploadHandlerRaw( bodyRawBuffer );
            // Timeout in seconds. A request that takes longer ends as an error and goes to the
            // error branch below.
            request.timeout = 5;
            foreach ( KeyValuePair<string, JToken> header in headers )
            {
                // Each header value is cast to string before it is set.
                request.SetRequestHeader( header.Key, ( string )header.Value );
            }
            // These two headers are set after the caller's headers, so they replace any
            // Content-Type or Accept the caller supplied.
            request.SetRequestHeader( "Content-Type", "application/json" );
            request.SetRequestHeader( "Accept", "application/json" );
            // Without a saved token the request goes out with no Authorization header.
            if ( !string.IsNullOrEmpty( token ) )
            {
                request.SetRequestHeader( "Authorization", "Bearer " + token );
            }

            UnityWebRequestAsyncOperation asyncOp = request.SendWebRequest();
            // Polls the operation every 33 ms, about 30 checks per second, and yields between
            // checks instead of blocking.
            while ( !asyncOp.isDone )
            {
                await Task.Delay( 33 );
            }

            if ( request.isNetworkError || request.isHttpError )
            {
                LogLog.Error( request.error + ", URL:" + request.url );
                // Only codes below 200 or above 400 lead to a retry or a throw. A 400 falls
                // through, so its JSON body is parsed and its code and message are reported below.
                // For example, a 503 retries and a 400 does not.
                if ( request.responseCode < 200
                     || request.responseCode > 400 )
                {
                    // The retry passes a null url, so GetApiUrl takes another random mirror.
                    // Starting from a null url and five mirrors, each failed try removes one
                    // mirror, so at most five attempts are made before the throw. On steam there
                    // is no retry.
                    if ( !App.platform.Equals( "steam" ) && urls.Count > 0 )
                    {
                        return await PostAsync( null, body, headers );
                    }
                    throw new System.Exception( request.error );
                }
            }

            // The response text must parse to a JSON object for this cast to succeed.
            JObject jsonResp = ( JObject )Utils.JSON.Parse( request.downloadHandler.text );

            string code = ( string )Utils.JSON.Get( jsonResp, "code" );
            // The success check compares strings. A response without "code" yields null and counts
            // as a failure, just like "1" or any other value.
            if ( code != "0" )
            {
                LogLog.Error( $"{code}, URL:{request.url}, response {jsonResp}" );
                // The exception message is the first GraphQL error message, or empty when the
                // response has none.
                throw new System.Exception( ( string )Utils.JSON.Get( jsonResp, "errors[0].message" ) ?? "" );
            }

            return jsonResp;
        }

        /// <summary>
        /// Sends a GraphQL body to the endpoint picked by GetApiUrl. All the wrappers below go
        /// through here.
        /// </summary>
        public static async Task<JObject> GraphqlApiAsync(
            JObject body,
            JObject headers = null
        )
        {
            return await PostAsync(null, body, headers);
        }

        /// <summary>
        /// Logs in with email and password. On success it stores the token for later requests and
        /// the user object as JSON text, and asks for a verification mail when email_verified is
        /// false. It returns the data.firebaseLogin object, or null when the response lacks it.
        /// </summary>
        public static async Task<JObject> FirebaseLogin(
            string username,
            string password,
            string lang
        )
        {
            JObject resp = await GraphqlApiAsync( new JObject()
                        {
                            [ "query" ] = @"mutation($email: String!,$password: String!, $lang: String) {
                                firebaseLogin(email: $email,password: $password,lang: $lang){
                                    uuid, token, email, email_verified
                                }
                            }",
                            [ "variables" ] = new JObject()
                            {
                                [ "email" ] = username,
                                [ "password" ] = password,
                                [ "lang" ] = lang
                            }
                        } );

            JObject data = ( JObject )Utils.JSON.Get( resp, "data.firebaseLogin" );
            if ( data != null )
            {
                string token = ( string )data[ "token" ];
                PlayerPrefs.SetString( "token", token );

                if ( !( bool )data[ "email_verified" ] )
                {
                    try
                    {
                        // The returned task is not awaited, so login returns without waiting for
                        // the mail request to finish.
                        FirebaseSendEmailVerification( lang );
                    }
                    catch { }
                }

                // Saves the whole returned object, with uuid, token, email and email_verified, as
                // text.
                PlayerPrefs.SetString( "user", data.ToString() );
            }

            return data;
        }

        /// <summary>
        /// Works like FirebaseLogin but calls firebaseSignin. It also sends a register input of
        /// type "unity" whose meta carries lang and storeId, and it stores the token and user the
        /// same way.
        /// </summary>
        public static async Task<JObject> FirebaseSignin(
           string username,
           string password,
           string lang,
           int storeId
        )
        {
            JObject resp = await GraphqlApiAsync( new JObject()
                        {
                            [ "query" ] = @"mutation($email: String!,$password: String!,$lang: String, $register: UserRegisterInput) {
                                firebaseSignin(email: $email,password: $password,lang: $lang,register:$register){
                                    uuid, token, email, email_verified
                                }
                            }",
                            [ "variables" ] = new JObject()
                            {
                                [ "email" ] = username,
                                [ "password" ] = password,
                                [ "lang" ] = lang,
                                [ "register" ] = new JObject()
                                {
                                    [ "type" ] = "unity",
                                    [ "meta" ] = new JObject
                                    {
                                        [ "lang" ] = lang,
                                        [ "storeId" ] = storeId
                                    }
                                }
                            }
                        } );

            JObject data = ( JObject )Utils.JSON.Get( resp, "data.firebaseSignin" );
            if ( data != null )
            {
                string token = ( string )data[ "token" ];
                PlayerPrefs.SetString( "token", token );

                if ( !( bool )data[ "email_verified" ] )
                {
                    try
                    {
                        FirebaseSendEmailVerification( lang );
                    }
                    catch { }
                }

                PlayerPrefs.SetString( "user", data.ToString() );
            }

            return data;
        }

        /// <summary>
        /// Requests a verification mail in the given language and returns
        /// data.firebaseSendEmailVerification cast to JObject.
        /// </summary>
        public static async Task<JObject> FirebaseSendEmailVerification( string lang )
        {
            JObject resp = await GraphqlApiAsync( new JObject()
                        {
                            [ "query" ] = @"mutation($lang: String) {
                                firebaseSendEmailVerification(lang: $lang)
                            }",
                            [ "variables" ] = new JObject()
                            {
                                [ "lang" ] = lang
                            }
                        } );

            JObject data = ( JObject )Utils.JSON.Get( resp, "data.firebaseSendEmailVerification" );
            return data;
        }

        /// <summary>
        /// Fetches store config by id and an optional path. Any exception, including those
        /// PostAsync throws for failed requests or non-zero codes, is caught and an empty JObject
        /// is returned, so a failure looks like an empty config.
        /// </summary>
        public static async Task<JObject> GetStoreConfig( int id, string path )
        {
            try
            {

            JObject resp = await GraphqlApiAsync( new JObject()
                        {
                            [ "query" ] = @"query (
                              $id: UInt!
                              $path: String
                            ) {
                              getStoreConfig(
                                id: $id
                                path: $path
                              )
                            }",
                            [ "variables" ] = new JObject()
                            {
                                [ "id" ] = id,
                                [ "path" ] = path
                            }
                        } );

            JObject data = ( JObject )Utils.JSON.Get( resp, "data.getStoreConfig" );
            return data;

        }
            catch( System.Exception ex )
            {
                return new JObject();
            }
        }

        /// <summary>
        /// Reports play time for a store under a type string. Failures are caught and give an empty
        /// JObject.
        /// </summary>
        public static async Task<JObject> AddStorePlayTime(
            int storeId,
            string type
        )
        {
            // The time is taken once and sent as both started_at and ended_at in round-trip ISO
            // 8601 format ("o"), so the two values are always equal.
            string time = System.DateTime.UtcNow.ToString( "o" );

            try
            {

            JObject resp = await GraphqlApiAsync( new JObject()
                        {
                            [ "query" ] = @"mutation (
                                  $store_id: UInt!
                                  $type: String!
                                  $started_at: DateTime!
                                  $ended_at: DateTime!
                                ) {
                                  addStorePlayTime (
                                    store_id: $store_id
                                    type: $type
                                    started_at: $started_at
                                    ended_at: $ended_at
                                  ) {
                                    uuid
                                  }
                                }",
                            [ "variables" ] = new JObject()
                            {
                                [ "store_id" ] = storeId,
                                [ "type" ] = type,
                                [ "started_at" ] = time,
                                [ "ended_at" ] = time,
                            }
                        } );

            JObject data = ( JObject )Utils.JSON.Get( resp, "data.addStorePlayTime" );
            return data;

        }
        catch( System.Exception ex )
            {
                return new JObject();
            }
        }

        /// <summary>
        /// Asks for a password reset mail to be sent to email. Unlike the two store calls above,
        /// failures here propagate as exceptions.
        /// </summary>
        public static async Task<JObject> FirebaseSendPasswordResetEmail( string email, string lang )
        {
            JObject resp = await GraphqlApiAsync( new JObject()
                        {
                            [ "query" ] = @"mutation (
                                $email: String!
                                $lang: String
                            ) {
                                firebaseSendPasswordResetEmail(
                                email: $email,
                                lang: $lang
                                )
                            }",
                            [ "variables" ] = new JObject()
                            {
                                [ "email" ] = email,
                                [ "lang" ] = lang
                            }
                        } );

            JObject data = ( JObject )Utils.JSON.Get( resp, "data.firebaseSendPasswordResetEmail" );
            return data;
        }
    }
}
