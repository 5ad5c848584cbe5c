/*
 * Drives a scene through lifecycle states. Each SceneState builds jobs from a JSON array on the
 * scene model and executes the active ones. SceneStateMachine holds the current state and also
 * acts as an enumerator. NextState swaps the current state, attaches the machine to it and arms a
 * single MoveNext step, while SetCancel blocks any further steps. BeforeCreate, Created,
 * BeforeMount and CreateBind each call NextState, so calling MoveNext and then Current.Invoke
 * repeatedly walks them in that order. CreateBind sets no next state, and the remaining states
 * keep the base behaviour.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Render.Scenes.Jobs;
using Render.Scenes.Lifecycle.States;
using Render.Utils;
using UnityEngine;

namespace Render.Scenes.Lifecycle
{
    public class SceneState : ISceneState
    {
        protected IJob[] jobs;

        public ISceneStateMachine StateMachine { get; set; }

        public virtual void CreateJobs(JArray jobJsonArray)
        {
            Debug.Log("Create jobs");
            try
            {
                // If NewJobs throws, the exception is only logged and jobs keeps its previous
                // value, which may be null.
                jobs = GeJobFactory.NewJobs(jobJsonArray);
            }
            catch (Exception ex)
            {
                Debug.Log(ex);
            }
        }

        public virtual void Invoke(GeScene scene)
        {
            Debug.Log($"Invoke:{GetType().Name}");
            ExecuteJobs(scene);
        }

        protected void ExecuteJobs(GeScene scene)
        {
            if (jobs == null)
                return;

            foreach (var job in jobs)
            {
                // The pattern skips null slots and inactive jobs.
                if (job is {IsActive : true})
                    job.Execute(scene);
            }
        }
    }

    public class SceneStateMachine : ISceneStateMachine, ISceneState, IEnumerator<ISceneState>
    {
        public event SwitchStateHandler OnStateSwitched;

        private ISceneState _current;

        private bool _continue;

        private bool _cancel;

        public ISceneState CurrentState => _current;

        public ISceneStateMachine StateMachine { get; set; }

        public void NextState(ISceneState state)
        {
            try
            {
                Debug.Log("Next");
                var last = _current;
                _current = state;
                // A null state throws here and is logged. By then _current is already null and
                // _continue is left unchanged.
                _current.StateMachine = this;
                _continue = true;
                // The switch event fires only when both states are non-null, so setting the first
                // state raises no event.
                if (last != null && state != null)
                    OnStateSwitched?.Invoke(last, state);
            }
            catch (Exception ex)
            {
                Debug.LogError(ex);
            }
        }

        public void Invoke(GeScene scene) => Current?.Invoke(scene);

        public void SetCancel() => _cancel = true;

        object System.Collections.IEnumerator.Current => CurrentState;

        public ISceneState Current => CurrentState;

        public bool MoveNext()
        {
            // MoveNext returns true once per NextState call because _continue is cleared here. A
            // state that never calls NextState ends the enumeration, and a cancel ends it
            // regardless.
            var next = _continue && !_cancel;
            Debug.Log($"MoveNext? (continue:{_continue}, cancel:{_cancel})");
            _continue = false;
            return next;
        }

        public void Reset() { }

        public void Dispose() { }
    }
}

namespace Render.Scenes.Lifecycle.States
{
    public class BeforeCreateState : SceneState
    {
        public override void Invoke(GeScene scene)
        {
            CreateJobs(scene.model.BeforeCreate);

            base.Invoke(scene);
            // This call is null-safe, unlike the NextState calls in BeforeMount and Created, which
            // assume a machine is attached.
            StateMachine?.NextState(new CreatedState());
        }
    }

    public class BeforeDestroyState : SceneState { }

    public class BeforeMountState : SceneState
    {
        /// <summary>
        /// As an async void method it cannot be awaited by callers, so CreateBind is set only after
        /// scene.BeforeMount finishes. Its jobs are created here but not executed by this state.
        /// </summary>
        public override async void Invoke(GeScene scene)
        {
            // The "t" array of the model's Job is passed as the translation config for the props.
            var tConfig = JSON.JArrayGet(scene.model.Job, "t");
            scene.SetProps(scene.model.Props, scene.model.Parameters, tConfig);
            scene.SetWatch();

            CreateJobs(scene.model.BeforeMount);

            await scene.BeforeMount();
            StateMachine.NextState(new CreateBindState());
        }
    }

    public class CreateBindState : SceneState
    {
        public override void Invoke(GeScene scene)
        {
            CreateJobs(scene.model.CreatedBind);

            base.Invoke(scene);

            // The flag is set after the CreatedBind jobs have run, and no next state follows.
            scene.isCreatedBind = true;
        }
    }

    public class CreatedState : SceneState
    {
        public override void Invoke(GeScene scene)
        {
            CreateJobs(scene.model.Created);

            base.Invoke(scene);
            StateMachine.NextState(new BeforeMountState());
        }
    }

    /// <summary>
    /// Like BeforeDestroyState, this state runs only the base Invoke, which does nothing unless
    /// jobs were created for it elsewhere.
    /// </summary>
    public class DestroyedState : SceneState { }

    public class EnterTransitionState : SceneState { }

    public class MountedState : SceneState { }
}
